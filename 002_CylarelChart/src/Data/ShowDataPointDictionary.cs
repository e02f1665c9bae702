using System.Collections.Generic;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// An implementation of the IShowDataPoint inetrface,
    /// which uses a dictionary to retrieve the show/hide
    /// flags.
    /// </summary>
    public class ShowDataPointDictionary : IShowDataPoint
    {
        /// <summary>
        /// Category and series are combined into a string key such as "[2,5]"; this must match the
        /// format the getter uses.
        /// </summary>
        private const string KEY_PAIR_FORMAT = "[{0},{1}]";
        private Dictionary<string, bool> m_dctShowDataPoint = new Dictionary<string, bool>();
        private Layouts.ChartData m_oChartData;

        #region IShowDataPoint Members

        /// <summary>
        /// Retrieves the Show/Hide flag for a data point specified by the
        /// category index and the series index.
        /// </summary>
        /// <param name="aiCategory">Category index of the data point.</param>
        /// <param name="aiSeries">Series index of the data point.</param>
        /// <returns>True, if the data point is visible, otherwise false.</returns>
        public bool this[int aiCategory, int aiSeries]
        {
            get
            {
                string key = string.Format(KEY_PAIR_FORMAT, aiCategory, aiSeries);
                // Data points are visible by default: only an explicit false hides one.
                return m_dctShowDataPoint.ContainsKey(key) ? m_dctShowDataPoint[key] : true;
            }
            set
            {
                string key = string.Format(KEY_PAIR_FORMAT, aiCategory, aiSeries);
                // Each write refreshes the whole chart, so setting many flags one by one redraws
                // the chart many times.
                m_dctShowDataPoint[key] = value;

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

        #endregion
    }
}
