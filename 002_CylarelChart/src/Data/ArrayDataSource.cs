using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// Chart values held in a two-dimensional array, indexed [category, series] for
    /// CategoryInColumn and [series, category] for CategoryInRow. Dimensions have no names.
    /// </summary>
    public class ArrayDataSource : BaseChartDataSource
    {
        private double[,] m_daData;
        private DataOrientation m_eOrientation;

        public ArrayDataSource(double[,] adaData, DataOrientation aeOrientation)
        {
            m_daData = adaData;
            m_eOrientation = aeOrientation;
        }

        public override double this[int aiCategory, int aiSeries]
        {
            get
            {
                return m_eOrientation == DataOrientation.CategoryInColumn ? m_daData[aiCategory, aiSeries] : m_daData[aiSeries, aiCategory];
            }
            set
            {
                if (m_eOrientation == DataOrientation.CategoryInColumn)
                    m_daData[aiCategory, aiSeries] = value;
                else
                    m_daData[aiSeries, aiCategory] = value;
            }
        }

        public override int GetLength(DimensionDirection aeDirection)
        {
            // The first array index runs over the dimension that the rows hold.
            bool lbRows = (aeDirection == DimensionDirection.Category) == (m_eOrientation == DataOrientation.CategoryInColumn);
            return m_daData.GetLength(lbRows ? 0 : 1);
        }

        public override string GetDimensionName(DimensionDirection aeDirection, int aiDimension)
        {
            return null;
        }

        public override object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension)
        {
            return null;
        }
    }
}
