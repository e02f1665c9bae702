/*
 * Fills a read-only text box with a batch of unlock keys for the licence type selected in the
 * licence type view. The constructor adds a count field limited to 1 to 10000, a multiline output
 * box and a Generate button, hides Cancel and renames OK to Close. Each Generate click reads the
 * current row of the licence type binding source and calls the version view's GenerateUnlockKey
 * once per key, passing the licence's Name and two empty strings.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Views;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Generates a number of unlock keys of a licence type at once, one a line, for keys sold
    /// before the customer is known.
    /// </summary>
    public class KeyBundleForm : DialogForm
    {
        private VersionView m_oVersionView;
        private LicenseTypeView m_oLicenseTypeView;
        private NumericUpDown nudCount;
        private TextBox txtKeys;
        private Button cmdGenerate;

        public KeyBundleForm(VersionView aoVersionView, LicenseTypeView aoLicenseTypeView)
        {
            m_oVersionView = aoVersionView;
            m_oLicenseTypeView = aoLicenseTypeView;
            this.Text = "Unlock Keys Bundle";
            this.nudCount = AddField("Number of keys:", new NumericUpDown());
            this.nudCount.Minimum = 1;
            this.nudCount.Maximum = 10000;
            this.txtKeys = AddControl(new TextBox(), DockStyle.Fill);
            this.txtKeys.Multiline = true;
            this.txtKeys.ReadOnly = true;
            this.txtKeys.ScrollBars = ScrollBars.Vertical;
            this.cmdGenerate = new Button();
            this.cmdGenerate.Text = "Generate";
            this.cmdGenerate.Click += new EventHandler(this.cmdGenerate_Click);
            this.pnlButtons.Controls.Add(this.cmdGenerate);
            this.cmdCancel.Visible = false;
            this.cmdOK.Text = "Close";
        }

        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            DataRowView drvLicense = (DataRowView)m_oLicenseTypeView.BindingSource.Current;
            StringBuilder sbKeys = new StringBuilder();
            // Each pass appends one key and a line break, so a count of 3 gives three lines; every
            // click replaces the box's text rather than adding to it.
            for (int i = 0; i < nudCount.Value; i++)
            {
                sbKeys.AppendLine(m_oVersionView.GenerateUnlockKey(drvLicense["Name"].ToString(), "", ""));
            }
            txtKeys.Text = sbKeys.ToString();
        }
    }
}
