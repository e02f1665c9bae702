/*
 * Lets the user choose the database type and edit a connection string as a grid of key and value
 * rows. The constructor splits the given string into rows with DbConnectionStringBuilder. Reading
 * ConnectionString rebuilds the string from the grid's current rows, and DatabaseType returns the
 * type selected in the combo box.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Edits a connection string part by part (one key and value a row) for the chosen database type.
    /// </summary>
    public class ConnectionForm : DialogForm
    {
        private ComboBox cbDatabaseType;
        private DataGridView dgvParameters;

        public ConnectionForm(DatabaseType aeDatabaseType, string asConnectionString)
        {
            this.Text = "Connection";
            this.cbDatabaseType = AddField("Database type:", new ComboBox());
            this.cbDatabaseType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDatabaseType.Items.Add(DatabaseType.MSAccess);
            this.cbDatabaseType.Items.Add(DatabaseType.MSSQL);
            this.cbDatabaseType.SelectedItem = aeDatabaseType;
            this.dgvParameters = AddControl(new DataGridView(), DockStyle.Fill);
            this.dgvParameters.Columns.Add("Key", "Parameter");
            this.dgvParameters.Columns.Add("Value", "Value");
            this.dgvParameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // The plain DbConnectionStringBuilder parses key=value pairs without knowing the
            // provider. For example, "Data Source=x;Initial Catalog=y" gives two rows. A string it
            // cannot parse throws from the setter.
            DbConnectionStringBuilder loBuilder = new DbConnectionStringBuilder();
            loBuilder.ConnectionString = asConnectionString;
            foreach (string lsKey in loBuilder.Keys)
            {
                this.dgvParameters.Rows.Add(lsKey, loBuilder[lsKey]);
            }
        }

        public DatabaseType DatabaseType
        {
            // The cast unboxes the enum value that was added as a combo item. The selection starts
            // on the type passed in.
            get { return (DatabaseType)cbDatabaseType.SelectedItem; }
        }

        public string ConnectionString
        {
            get
            {
                // A new builder is made on every read. Keys are trimmed but values are kept as
                // typed, and a key that appears in two rows keeps the value of the later row.
                DbConnectionStringBuilder loBuilder = new DbConnectionStringBuilder();
                foreach (DataGridViewRow loRow in dgvParameters.Rows)
                {
                    // The grid's new-row line and rows without a key add nothing.
                    if (!loRow.IsNewRow && Convert.ToString(loRow.Cells[0].Value).Trim() != string.Empty)
                        loBuilder[Convert.ToString(loRow.Cells[0].Value).Trim()] = Convert.ToString(loRow.Cells[1].Value);
                }
                return loBuilder.ConnectionString;
            }
        }
    }
}
