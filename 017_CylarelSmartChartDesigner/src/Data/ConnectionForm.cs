/*
 * A dialog that splits a connection string into one grid row per key and value, lets the user edit
 * those rows and pick Access or MSSQL, then rebuilds the string. The constructor parses the
 * incoming string into rows. Both properties read the controls at the moment they are called, so
 * they return whatever the grid and combo box hold then. OK and Cancel close the dialog through
 * their DialogResult.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.SmartChartDesigner.Data
{
    /// <summary>
    /// Edits a connection string part by part (one key and value a row) for the chosen database type.
    /// </summary>
    public class ConnectionForm : Form
    {
        private ComboBox cbDatabaseType;
        private DataGridView dgvParameters;

        public ConnectionForm(DatabaseType aeDatabaseType, string asConnectionString)
        {
            this.Text = "Connection";
            this.ClientSize = new Size(420, 300);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.dgvParameters = new DataGridView();
            this.dgvParameters.Dock = DockStyle.Fill;
            this.dgvParameters.Columns.Add("Key", "Parameter");
            this.dgvParameters.Columns.Add("Value", "Value");
            this.dgvParameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Added before the top and bottom controls, so docking lays it out last and it fills
            // only the space they leave.
            this.Controls.Add(this.dgvParameters);

            this.cbDatabaseType = new ComboBox();
            this.cbDatabaseType.Dock = DockStyle.Top;
            this.cbDatabaseType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDatabaseType.Items.Add(DatabaseType.Access);
            this.cbDatabaseType.Items.Add(DatabaseType.MSSQL);
            // The boxed enum equals the matching boxed item, so the passed type is preselected.
            this.cbDatabaseType.SelectedItem = aeDatabaseType;
            this.Controls.Add(this.cbDatabaseType);

            FlowLayoutPanel loButtons = new FlowLayoutPanel();
            loButtons.Dock = DockStyle.Bottom;
            loButtons.FlowDirection = FlowDirection.RightToLeft;
            loButtons.Height = 34;
            Button loCancel = new Button();
            loCancel.Text = "Cancel";
            loCancel.DialogResult = DialogResult.Cancel;
            Button loOK = new Button();
            loOK.Text = "OK";
            loOK.DialogResult = DialogResult.OK;
            loButtons.Controls.Add(loCancel);
            loButtons.Controls.Add(loOK);
            this.Controls.Add(loButtons);
            this.AcceptButton = loOK;
            this.CancelButton = loCancel;

            // Splits the string into pairs. For example, "Data Source=a.mdb;Mode=Read" gives two
            // rows, and an empty string gives none.
            DbConnectionStringBuilder loBuilder = new DbConnectionStringBuilder();
            loBuilder.ConnectionString = asConnectionString;
            foreach (string lsKey in loBuilder.Keys)
            {
                this.dgvParameters.Rows.Add(lsKey, loBuilder[lsKey]);
            }
        }

        public DatabaseType DatabaseType
        {
            // Casts the selected item back to the enum.
            get { return (DatabaseType)cbDatabaseType.SelectedItem; }
        }

        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder loBuilder = new DbConnectionStringBuilder();
                // Rows are written in grid order, so when two rows share a key, the later row's
                // value wins. A row with a key but no value still adds that key, because an empty
                // cell converts to "".
                foreach (DataGridViewRow loRow in dgvParameters.Rows)
                {
                    // The grid's new-row line and rows without a key add nothing.
                    if (!loRow.IsNewRow && Convert.ToString(loRow.Cells[0].Value).Trim() != string.Empty)
                        loBuilder[Convert.ToString(loRow.Cells[0].Value).Trim()] = Convert.ToString(loRow.Cells[1].Value);
                }
                // The builder joins the pairs with semicolons and quotes any value that would
                // otherwise break the string.
                return loBuilder.ConnectionString;
            }
        }
    }
}
