using System.Collections.Generic;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// An implementation of the IShowLabel interface, which
    /// uses a dictionary to provide this capability.
    /// </summary>
    public class ShowLabelDictionary : IShowLabel
    {
        /// <summary>
        /// Category and series are packed into one string key, so 2 and 5 give "[2,5]".
        /// </summary>
        private const string KEY_PAIR_FORMAT = "[{0},{1}]";
        private Dictionary<string, bool> m_dctShowLabel = new Dictionary<string, bool>();
        private Layouts.ChartData m_oChartData;

        /// <summary>
        /// Indexes the dictionary by category and series.
        /// </summary>
        /// <param name="aiCategory">Category index.</param>
        /// <param name="aiSeries">Series index.</param>
        public bool this[int aiCategory, int aiSeries]
        {
            get
            {
                string key = string.Format(KEY_PAIR_FORMAT, aiCategory, aiSeries);
                // A pair that has never been set counts as showing its label.
                return m_dctShowLabel.ContainsKey(key) ? m_dctShowLabel[key] : true;
            }
            set
            {
                string key = string.Format(KEY_PAIR_FORMAT, aiCategory, aiSeries);
                // Each assignment triggers a full chart update, even when the value is the same as
                // before.
                m_dctShowLabel[key] = value;

                // Update the chart
                if (m_oChartData != null)
                {
                    m_oChartData.UpdateChart();
                }
            }
        }

        /// <summary>
        /// Gets or sets the chart data.
        /// </summary>
        /// <value>The chart data.</value>
        public Layouts.ChartData ChartData
        {
            get { return m_oChartData; }
            set { m_oChartData = value; }
        }
    }
}
