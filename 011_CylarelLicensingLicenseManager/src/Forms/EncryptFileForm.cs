/*
 * Lets the user pick or create an encryption key stored as a child row of the current license
 * type, choose an input file and an output path, and encrypt the file through CryptoHelper. The
 * constructor binds m_bsCryptoKey to the caller's license-type binding source through the given
 * member name, so the combo box lists the keys for whichever license type is current there.
 * Generating a key adds a CustomValues row through DatabaseManager under the first free CryptoKey
 * name and then selects it. Encrypt reads CustomValue from the selected row. The crypto service
 * number passed in goes to both CryptoHelper calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Cylarel.Licensing.LicenseManager.Database;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    public class EncryptFileForm : Form
    {
        private BindingSource m_bsLicenseType;
        private DatabaseManager m_DatabaseManager;
        private ResourceManager m_rmMessages;

        public EncryptFileForm(BindingSource absLicenseType, string asRelationName, DatabaseManager aoDatabaseManager, ResourceManager armMessages, int aiCryptoService)
        {
            // Must run before the assignments below, because it creates m_bsCryptoKey.
            InitializeComponent();
            this.m_bsLicenseType = absLicenseType;
            // Chaining the key source onto the license-type source makes the key list follow the
            // license-type source's current row.
            this.m_bsCryptoKey.DataSource = absLicenseType;
            this.m_bsCryptoKey.DataMember = asRelationName;
            this.m_DatabaseManager = aoDatabaseManager;
            this.m_rmMessages = armMessages;
            m_iCryptoService = aiCryptoService;
        }

        private void pnlButtons_Resize(object sender, EventArgs e)
        {
            // Centres both buttons as one group with a 16-pixel gap. A 300-wide panel with two
            // 75-wide buttons gives (300 - 166) / 2 = 67 for Encrypt and 67 + 75 + 16 = 158 for
            // Close.
            this.cmdEncrypt.Left = (pnlButtons.Width - (cmdEncrypt.Width + cmdClose.Width + 16)) / 2;
            this.cmdClose.Left = cmdEncrypt.Left + cmdEncrypt.Width + 16;
        }
        
        /// <summary>
        /// The constructor body runs after this initializer, so the value passed to the constructor
        /// always replaces 1.
        /// </summary>
        int m_iCryptoService = 1;

        private void cmdGenerateCryptoParams_Click(object sender, EventArgs e)
        {
            try
            {
                string sValue = CryptoHelper.GenerateCryptoKey(m_iCryptoService);

                // generate name
                DataRowView drv = (DataRowView)m_bsLicenseType.Current;
                // Takes the first unused name, not the highest plus one. With CryptoKey and
                // CryptoKey2 present, i stops at 1 and CryptoKey1 is used. If every name through
                // CryptoKey9999 exists, the loop ends with i at 10000 and CryptoKey10000 is used.
                int i = 0;
                for (i = 0; i < 10000; i++)
                {
                    if (m_bsCryptoKey.Find("Name", (i == 0 ? "CryptoKey" : "CryptoKey" + i.ToString())) < 0)
                        break;                    
                }

                // The new row links to the current license type through LicenseID and stores the
                // generated key as its CustomValue.
                Dictionary<string, object> ncRow = new Dictionary<string, object>();
                ncRow["LicenseID"] = drv["LicenseID"];
                ncRow["Name"] = (i == 0 ? "CryptoKey" : "CryptoKey" + i.ToString());
                ncRow["CustomValue"] = sValue;

                m_DatabaseManager.AddNewRow("CustomValues", ncRow);

                // Find returns -1 when the new name is not in the key list, which leaves the combo
                // box with no selection.
                cbCryptoKey.SelectedIndex = m_bsCryptoKey.Find("Name", ncRow["Name"]);
            }
            catch (Exception ex)
            {
                // Any failure in generating, naming or saving lands here. The exception text is
                // passed as the first format argument of the localized CryptoParametersException
                // message.
                string sMessage = String.Format(this.m_rmMessages.GetString("CryptoParametersException"), ex.Message);
                MessageBox.Show(sMessage, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdFileToEncrypt_Click(object sender, EventArgs e)
        {
            if (m_ofdFileToEncrypt.ShowDialog() == DialogResult.OK)
            {
                txtFileToEncrypt.Text = m_ofdFileToEncrypt.FileName;
                // Suggests an output path only when none is set yet, so a chosen save path
                // survives picking a new input. For example, report.pdf becomes report.pdf.enc.
                if (txtSaveEncrypted.Text == string.Empty)
                    txtSaveEncrypted.Text = m_ofdFileToEncrypt.FileName + ".enc";
            }
        }

        private void cmdSaveFile_Click(object sender, EventArgs e)
        {
            if (m_sfdSaveEncrypted.ShowDialog() == DialogResult.OK)
            {
                txtSaveEncrypted.Text = m_sfdSaveEncrypted.FileName;
            }
        }

        private void cmdEncrypt_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a key is selected and both paths have non-blank text. Both
            // paths are trimmed before use.
            if (cbCryptoKey.SelectedIndex != -1 && txtFileToEncrypt.Text.Trim() != string.Empty && txtSaveEncrypted.Text.Trim() != string.Empty)
            {
                // The combo box is bound to m_bsCryptoKey, so its selection is the binding
                // source's Current row.
                string sCryptoKey = ((DataRowView)m_bsCryptoKey.Current)["CustomValue"].ToString();

                // A key row whose CustomValue is blank is skipped without a message.
                if (sCryptoKey.Trim() != string.Empty)
                    CryptoHelper.EncryptFile(m_iCryptoService, sCryptoKey, txtFileToEncrypt.Text.Trim(), txtSaveEncrypted.Text.Trim());
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource m_bsCryptoKey;
        private System.Windows.Forms.Panel pnlCryptoParams;
        private System.Windows.Forms.Button cmdGenerateCryptoParams;
        private System.Windows.Forms.ComboBox cbCryptoKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSaveEncrypted;
        private System.Windows.Forms.TextBox txtFileToEncrypt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdEncrypt;
        private System.Windows.Forms.Button cmdSaveFile;
        private System.Windows.Forms.Button cmdFileToEncrypt;
        private System.Windows.Forms.OpenFileDialog m_ofdFileToEncrypt;
        private System.Windows.Forms.SaveFileDialog m_sfdSaveEncrypted;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns m_bsCryptoKey, so disposing it releases the binding source as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncryptFileForm));
            this.m_bsCryptoKey = new System.Windows.Forms.BindingSource(this.components);
            this.pnlCryptoParams = new System.Windows.Forms.Panel();
            this.cmdSaveFile = new System.Windows.Forms.Button();
            this.cmdFileToEncrypt = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSaveEncrypted = new System.Windows.Forms.TextBox();
            this.txtFileToEncrypt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdGenerateCryptoParams = new System.Windows.Forms.Button();
            this.cbCryptoKey = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdEncrypt = new System.Windows.Forms.Button();
            this.m_ofdFileToEncrypt = new System.Windows.Forms.OpenFileDialog();
            this.m_sfdSaveEncrypted = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCryptoKey)).BeginInit();
            this.pnlCryptoParams.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCryptoParams
            // 
            this.pnlCryptoParams.Controls.Add(this.cmdSaveFile);
            this.pnlCryptoParams.Controls.Add(this.cmdFileToEncrypt);
            this.pnlCryptoParams.Controls.Add(this.label2);
            this.pnlCryptoParams.Controls.Add(this.txtSaveEncrypted);
            this.pnlCryptoParams.Controls.Add(this.txtFileToEncrypt);
            this.pnlCryptoParams.Controls.Add(this.label1);
            this.pnlCryptoParams.Controls.Add(this.cmdGenerateCryptoParams);
            this.pnlCryptoParams.Controls.Add(this.cbCryptoKey);
            this.pnlCryptoParams.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlCryptoParams, "pnlCryptoParams");
            this.pnlCryptoParams.Name = "pnlCryptoParams";
            // 
            // cmdSaveFile
            // 
            resources.ApplyResources(this.cmdSaveFile, "cmdSaveFile");
            this.cmdSaveFile.Name = "cmdSaveFile";
            this.cmdSaveFile.UseVisualStyleBackColor = true;
            this.cmdSaveFile.Click += new System.EventHandler(this.cmdSaveFile_Click);
            // 
            // cmdFileToEncrypt
            // 
            resources.ApplyResources(this.cmdFileToEncrypt, "cmdFileToEncrypt");
            this.cmdFileToEncrypt.Name = "cmdFileToEncrypt";
            this.cmdFileToEncrypt.UseVisualStyleBackColor = true;
            this.cmdFileToEncrypt.Click += new System.EventHandler(this.cmdFileToEncrypt_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSaveEncrypted
            // 
            resources.ApplyResources(this.txtSaveEncrypted, "txtSaveEncrypted");
            this.txtSaveEncrypted.Name = "txtSaveEncrypted";
            // 
            // txtFileToEncrypt
            // 
            resources.ApplyResources(this.txtFileToEncrypt, "txtFileToEncrypt");
            this.txtFileToEncrypt.Name = "txtFileToEncrypt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmdGenerateCryptoParams
            // 
            resources.ApplyResources(this.cmdGenerateCryptoParams, "cmdGenerateCryptoParams");
            this.cmdGenerateCryptoParams.Name = "cmdGenerateCryptoParams";
            this.cmdGenerateCryptoParams.UseVisualStyleBackColor = true;
            this.cmdGenerateCryptoParams.Click += new System.EventHandler(this.cmdGenerateCryptoParams_Click);
            // 
            // cbCryptoKey
            // 
            this.cbCryptoKey.DataSource = this.m_bsCryptoKey;
            this.cbCryptoKey.DisplayMember = "Name";
            this.cbCryptoKey.FormattingEnabled = true;
            resources.ApplyResources(this.cbCryptoKey, "cbCryptoKey");
            this.cbCryptoKey.Name = "cbCryptoKey";
            this.cbCryptoKey.ValueMember = "Name";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdClose);
            this.pnlButtons.Controls.Add(this.cmdEncrypt);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            // 
            // cmdEncrypt
            // 
            resources.ApplyResources(this.cmdEncrypt, "cmdEncrypt");
            this.cmdEncrypt.Name = "cmdEncrypt";
            this.cmdEncrypt.UseVisualStyleBackColor = true;
            this.cmdEncrypt.Click += new System.EventHandler(this.cmdEncrypt_Click);
            // 
            // m_ofdFileToEncrypt
            // 
            resources.ApplyResources(this.m_ofdFileToEncrypt, "m_ofdFileToEncrypt");
            // 
            // m_sfdSaveEncrypted
            // 
            resources.ApplyResources(this.m_sfdSaveEncrypted, "m_sfdSaveEncrypted");
            // 
            // EncryptFileForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlCryptoParams);
            this.Name = "EncryptFileForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCryptoKey)).EndInit();
            this.pnlCryptoParams.ResumeLayout(false);
            this.pnlCryptoParams.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
