/*
 * Fills a checkbox list view with one row for each record of a customer query reader, taking the
 * six named columns in order: the first becomes the item text and the rest become its subitems.
 */
using System.Data.Common;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Lists the customers a CustomerView query found; the caller takes the first checked one and
    /// reads its CustomerID from the sixth column.
    /// </summary>
    public class SelectCustomerForm : DialogForm
    {
        /// <summary>
        /// Each name is both a column header and the reader column read, so every name must exist
        /// in the query's result.
        /// </summary>
        private static readonly string[] m_saColumns = { "Customer_Name", "FirstName", "LastName", "Company", "EMail", "CustomerID" };

        public ListView lvCustomer;

        public SelectCustomerForm(DbDataReader aoReader)
        {
            this.Text = "Select Customer";
            this.lvCustomer = AddControl(new ListView(), DockStyle.Fill);
            this.lvCustomer.CheckBoxes = true;
            this.lvCustomer.FullRowSelect = true;
            this.lvCustomer.View = View.Details;
            foreach (string lsColumn in m_saColumns)
            {
                this.lvCustomer.Columns.Add(lsColumn, 100);
            }

            // Reads the reader to its end; the reader is not closed here.
            while (aoReader.Read())
            {
                ListViewItem loItem = new ListViewItem(aoReader[m_saColumns[0]].ToString());
                for (int i = 1; i < m_saColumns.Length; i++)
                {
                    loItem.SubItems.Add(aoReader[m_saColumns[i]].ToString());
                }
                this.lvCustomer.Items.Add(loItem);
            }
        }
    }
}
