using System;
using System.Collections.Generic;
using System.Data;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// Chart values in the columns of a table. For CategoryInColumn each row is a category and
    /// each value column a series; for CategoryInRow each row is a series and each value column
    /// a category. The dimension column, if any, names the rows through the format string.
    /// Rows are read live, so a changed table shows at the next load.
    /// </summary>
    public class DataTableDataSource : BaseChartDataSource
    {
        protected DataView m_oDataView;
        private DataOrientation m_eOrientation;
        private DataColumn m_oDimensionColumn;
        private List<DataColumn> m_lstValueColumns;
        private string m_sFormat;

        public DataTableDataSource(DataTable aoTable, DataOrientation aeOrientation, DataColumn aoDimensionColumn,
            List<DataColumn> alstValueColumns, string asFormat)
            : this(new DataView(aoTable), aeOrientation, aoDimensionColumn, alstValueColumns, asFormat)
        {
        }

        protected DataTableDataSource(DataView aoDataView, DataOrientation aeOrientation, DataColumn aoDimensionColumn,
            List<DataColumn> alstValueColumns, string asFormat)
        {
            m_oDataView = aoDataView;
            m_eOrientation = aeOrientation;
            m_oDimensionColumn = aoDimensionColumn;
            m_lstValueColumns = alstValueColumns;
            m_sFormat = asFormat;
        }

        public override double this[int aiCategory, int aiSeries]
        {
            get
            {
                object loValue = Row(aiCategory, aiSeries)[Column(aiCategory, aiSeries)];
                // An empty cell is an empty point.
                return (loValue == null || loValue == DBNull.Value) ? double.NaN : Convert.ToDouble(loValue);
            }
            set
            {
                Row(aiCategory, aiSeries)[Column(aiCategory, aiSeries)] = value;
            }
        }

        public override int GetLength(DimensionDirection aeDirection)
        {
            return IsRowDimension(aeDirection) ? m_oDataView.Count : m_lstValueColumns.Count;
        }

        /// <summary>
        /// A row is named by its dimension column through the format string (the plain value when
        /// there is no format); without a dimension column the chart names it. A value column is
        /// named by its column name.
        /// </summary>
        public override string GetDimensionName(DimensionDirection aeDirection, int aiDimension)
        {
            if (!IsRowDimension(aeDirection))
                return m_lstValueColumns[aiDimension].ColumnName;
            if (m_oDimensionColumn == null)
                return null;
            object loValue = m_oDataView[aiDimension][m_oDimensionColumn.ColumnName];
            return String.IsNullOrEmpty(m_sFormat) ? Convert.ToString(loValue) : String.Format(m_sFormat, loValue);
        }

        /// <summary>
        /// The title is the dimension column's value itself, left for the chart's label format, or
        /// the value column's caption.
        /// </summary>
        public override object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension)
        {
            if (!IsRowDimension(aeDirection))
                return m_lstValueColumns[aiDimension].Caption;
            return m_oDimensionColumn == null ? null : m_oDataView[aiDimension][m_oDimensionColumn.ColumnName];
        }

        private bool IsRowDimension(DimensionDirection aeDirection)
        {
            return (aeDirection == DimensionDirection.Category) == (m_eOrientation == DataOrientation.CategoryInColumn);
        }

        private DataRowView Row(int aiCategory, int aiSeries)
        {
            return m_oDataView[m_eOrientation == DataOrientation.CategoryInColumn ? aiCategory : aiSeries];
        }

        private string Column(int aiCategory, int aiSeries)
        {
            return m_lstValueColumns[m_eOrientation == DataOrientation.CategoryInColumn ? aiSeries : aiCategory].ColumnName;
        }
    }
}
