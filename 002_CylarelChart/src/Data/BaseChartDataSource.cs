using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// What every data source shares: the show flags of labels and data points, which update the
    /// chart data the source is loaded into.
    /// </summary>
    public abstract class BaseChartDataSource : IChartDataSource
    {
        private ShowLabelDictionary m_oShowLabel = new ShowLabelDictionary();
        private ShowDataPointDictionary m_oShowDataPoint = new ShowDataPointDictionary();
        private ChartData m_oChartData;

        public abstract double this[int aiCategory, int aiSeries] { get; set; }

        public abstract int GetLength(DimensionDirection aeDirection);

        /// <summary>
        /// Null lets the chart name the dimension itself ("Category_0", "Series_0", ...).
        /// </summary>
        public abstract string GetDimensionName(DimensionDirection aeDirection, int aiDimension);

        public abstract object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension);

        public IShowLabel ShowLabel
        {
            get { return m_oShowLabel; }
        }

        public IShowDataPoint ShowDataPoint
        {
            get { return m_oShowDataPoint; }
        }

        public ChartData ChartData
        {
            get { return m_oChartData; }
            set
            {
                m_oChartData = value;
                m_oShowLabel.ChartData = value;
                m_oShowDataPoint.ChartData = value;
            }
        }

        public virtual void Dispose()
        {
            ChartData = null;
        }
    }
}
