/*
 * Encrypts typed text with a key chosen from the child rows of the licence type binding, which are
 * reached through the named relation, and shows the result read-only. The combo box lists those
 * rows by Name. Encrypt passes the current row's CustomValue, together with the crypto service
 * number, to CryptoHelper.EncodeString. Cancel is hidden, and OK is relabelled Close.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Database;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Encrypts a text with a key stored as a CustomValues row under the currently selected licence
    /// type, as EncryptFileForm encrypts a file.
    /// </summary>
    public class EncryptTextForm : DialogForm
    {
        private BindingSource m_bsCryptoKey;
        private ResourceManager m_rmMessages;
        private int m_iCryptoService;
        private ComboBox cbCryptoKey;
        private TextBox txtSource;
        private TextBox txtEncrypted;
        private Button cmdEncrypt;

        public EncryptTextForm(BindingSource absLicenseType, string asRelationName, DatabaseManager aoDatabaseManager, ResourceManager armMessages, int aiCryptoService)
        {
            // A BindingSource built over a parent binding and a relation name follows the parent's
            // current row. The key list therefore changes whenever another licence type becomes
            // current.
            this.m_bsCryptoKey = new BindingSource(absLicenseType, asRelationName);
            this.m_rmMessages = armMessages;
            this.m_iCryptoService = aiCryptoService;
            this.Text = "Encrypt Text";
            this.cbCryptoKey = AddField("Crypto key:", new ComboBox());
            this.cbCryptoKey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCryptoKey.DataSource = this.m_bsCryptoKey;
            this.cbCryptoKey.DisplayMember = "Name";
            this.txtSource = AddField("Text:", new TextBox());
            this.txtEncrypted = AddField("Encrypted:", new TextBox());
            this.txtEncrypted.ReadOnly = true;
            this.cmdEncrypt = new Button();
            this.cmdEncrypt.Text = "Encrypt";
            this.cmdEncrypt.Click += new EventHandler(this.cmdEncrypt_Click);
            this.pnlButtons.Controls.Add(this.cmdEncrypt);
            this.cmdCancel.Visible = false;
            this.cmdOK.Text = "Close";
            this.Height = 240;
        }

        private void cmdEncrypt_Click(object sender, EventArgs e)
        {
            // When no key is selected, for example when the licence type has no CustomValues rows,
            // clicking Encrypt does nothing.
            if (cbCryptoKey.SelectedIndex != -1)
            {
                try
                {
                    string sCryptoKey = ((DataRowView)m_bsCryptoKey.Current)["CustomValue"].ToString();
                    txtEncrypted.Text = CryptoHelper.EncodeString(m_iCryptoService, txtSource.Text, sCryptoKey);
                }
                catch (Exception ex)
                {
                    // Any failure during encoding is shown using the LicenseEncodeException
                    // resource as the format, with the exception message as {0}. The encrypted box
                    // keeps its previous text.
                    MessageBox.Show(string.Format(m_rmMessages.GetString("LicenseEncodeException"), ex.Message), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
