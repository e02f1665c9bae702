using System.Collections.Generic;
using System.Data;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// A table data source over a view: the rows are those the view shows, so changing its
    /// RowFilter and loading again charts another window of the table.
    /// </summary>
    public class DataViewDataSource : DataTableDataSource
    {
        public DataViewDataSource(DataView aoDataView, DataOrientation aeOrientation, DataColumn aoDimensionColumn,
            List<DataColumn> alstValueColumns, string asFormat)
            : base(aoDataView, aeOrientation, aoDimensionColumn, alstValueColumns, asFormat)
        {
        }

        public DataView DataView
        {
            get { return m_oDataView; }
        }
    }
}
