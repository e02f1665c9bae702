/*
 * Lists the rows of the EMailConfig table's default view, showing name and subject, in a checkbox
 * list view, and exposes the checked items so a caller can pick configurations from them.
 */
using System.Data;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Database;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Lists the e-mail configurations of the DataSet; each checked item's Tag is its DataRowView.
    /// </summary>
    public class SelectEMailConfigForm : DialogForm
    {
        private ListView lvEMailConfig;

        public SelectEMailConfigForm(DatabaseManager aoDatabaseManager)
        {
            this.Text = "Select E-Mail";
            this.lvEMailConfig = AddControl(new ListView(), DockStyle.Fill);
            this.lvEMailConfig.CheckBoxes = true;
            this.lvEMailConfig.View = View.Details;
            this.lvEMailConfig.Columns.Add("Name", 150);
            this.lvEMailConfig.Columns.Add("Subject", 250);

            // The default view's sort and filter decide the order and which rows appear; rows
            // hidden by its filter are not listed.
            foreach (DataRowView loConfig in aoDatabaseManager.DataSet.Tables["EMailConfig"].DefaultView)
            {
                ListViewItem loItem = this.lvEMailConfig.Items.Add(loConfig["Name"].ToString());
                loItem.SubItems.Add(loConfig["Subject"].ToString());
                loItem.Tag = loConfig;
            }
        }

        /// <summary>
        /// The collection is live, so it reflects checks made after it was read.
        /// </summary>
        public ListView.CheckedListViewItemCollection CheckedItems
        {
            get { return lvEMailConfig.CheckedItems; }
        }
    }
}
