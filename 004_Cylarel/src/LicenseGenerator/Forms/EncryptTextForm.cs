/*
 * Lets the user pick two of a license's custom values, one holding crypto parameters and one
 * holding a key, and encrypt the source text with them through VersionView.EncodeString. The
 * constructor copies the caller's custom values into a local dataset and mirrors them into
 * CustomValues_2. It also adds one empty CryptoParams row that both combo selections bind to.
 * Generating parameters adds rows to both the local and the caller's dataset, then rebuilds the
 * mirror. Prepare Source fills the source box and records a base name that Save to file later uses
 * to suggest a file name.
 */
namespace Cylarel.LicenseGenerator.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using System.IO;
	using System.Data.SqlClient;
	using System.Security.Cryptography;

	using Cylarel.LicenseGenerator.Views;

	/// <summary>
	/// Form that encrypts text with the license's crypto parameters.
	/// </summary>
	public class EncryptTextForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlCryptoParams;
		private System.Windows.Forms.Panel pnlTexts;
		private System.Windows.Forms.Panel pnlSourceText;
		private System.Windows.Forms.Panel pnlEncrypted;
		private System.Windows.Forms.Button cmdEncrypt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbCryptoParams;
		private System.Windows.Forms.ComboBox cbCryptoKey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button cmdGenerateCryptoParams;
		private System.Windows.Forms.TextBox txtSource;
		private System.Windows.Forms.TextBox txtEncrypted;
		private Cylarel.LicenseGenerator.Views.LicenseFormatDataset m_dsLicenseFormat;
		private System.Windows.Forms.Button cmdToClipboard;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Button cmdPrepareSource;
		private System.Windows.Forms.ToolTip ttMain;
		private System.Windows.Forms.Button cmdSaveToFile;
		private System.Windows.Forms.SaveFileDialog sfdEncryptedData;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Cylarel.LicenseGenerator.Views.LicenseFormatDataset m_dsOriginalLicenseFormat;
		private int m_iLicenseID;
		private VersionView m_oVersionView;
		/// <summary>
		/// Set only by Prepare Source; while null the save dialog gets no suggested name.
		/// </summary>
		private string m_sBaseFileName = null;


		public EncryptTextForm(int aiLicenseID, Cylarel.LicenseGenerator.Views.LicenseFormatDataset adsLicenseFormat, VersionView aoVersionView)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form works on its own dataset instance, so its combo bindings do not drive
			// currency in the caller's dataset.
			m_dsLicenseFormat.Merge(adsLicenseFormat.CustomValues);

			// The copy in CustomValues_2 gives cbCryptoKey its own data source, so choosing a key
			// does not move the parameters combo as a shared table would.
			foreach (LicenseFormatDataset.CustomValuesRow row in m_dsLicenseFormat.CustomValues)
			{
				m_dsLicenseFormat.CustomValues_2.AddCustomValues_2Row(row.LicenseID, row.Name, row.CustomValue);
			}
			// This single row is the binding target of both combos' SelectedValue, so Parameter
			// and CryptoKey end up holding the chosen row names.
			m_dsLicenseFormat.CryptoParams.AddCryptoParamsRow("", "");

			// Kept so that generated parameters also reach the caller's dataset.
			m_dsOriginalLicenseFormat = adsLicenseFormat;
			m_iLicenseID = aiLicenseID;
			m_oVersionView = aoVersionView;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EncryptTextForm));
			this.pnlCryptoParams = new System.Windows.Forms.Panel();
			this.cmdGenerateCryptoParams = new System.Windows.Forms.Button();
			this.cbCryptoKey = new System.Windows.Forms.ComboBox();
			this.m_dsLicenseFormat = new Cylarel.LicenseGenerator.Views.LicenseFormatDataset();
			this.cbCryptoParams = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlTexts = new System.Windows.Forms.Panel();
			this.cmdPrepareSource = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdToClipboard = new System.Windows.Forms.Button();
			this.cmdEncrypt = new System.Windows.Forms.Button();
			this.pnlEncrypted = new System.Windows.Forms.Panel();
			this.txtEncrypted = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlSourceText = new System.Windows.Forms.Panel();
			this.txtSource = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.cmdSaveToFile = new System.Windows.Forms.Button();
			this.sfdEncryptedData = new System.Windows.Forms.SaveFileDialog();
			this.pnlCryptoParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dsLicenseFormat)).BeginInit();
			this.pnlTexts.SuspendLayout();
			this.pnlEncrypted.SuspendLayout();
			this.pnlSourceText.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCryptoParams
			// 
			this.pnlCryptoParams.Controls.Add(this.cmdGenerateCryptoParams);
			this.pnlCryptoParams.Controls.Add(this.cbCryptoKey);
			this.pnlCryptoParams.Controls.Add(this.cbCryptoParams);
			this.pnlCryptoParams.Controls.Add(this.label2);
			this.pnlCryptoParams.Controls.Add(this.label1);
			this.pnlCryptoParams.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCryptoParams.Location = new System.Drawing.Point(0, 0);
			this.pnlCryptoParams.Name = "pnlCryptoParams";
			this.pnlCryptoParams.Size = new System.Drawing.Size(752, 40);
			this.pnlCryptoParams.TabIndex = 0;
			// 
			// cmdGenerateCryptoParams
			// 
			this.cmdGenerateCryptoParams.FlatStyle = FlatStyle.System;
			this.cmdGenerateCryptoParams.Location = new System.Drawing.Point(584, 9);
			this.cmdGenerateCryptoParams.Name = "cmdGenerateCryptoParams";
			this.cmdGenerateCryptoParams.Size = new System.Drawing.Size(152, 23);
			this.cmdGenerateCryptoParams.TabIndex = 4;
			this.cmdGenerateCryptoParams.Text = "Generate Crypto Params";
			this.cmdGenerateCryptoParams.Click += new System.EventHandler(this.cmdGenerateCryptoParams_Click);
			// 
			// cbCryptoKey
			// 
			this.cbCryptoKey.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_dsLicenseFormat, "CryptoParams.CryptoKey"));
			this.cbCryptoKey.DataSource = this.m_dsLicenseFormat.CustomValues_2;
			this.cbCryptoKey.DisplayMember = "Name";
			this.cbCryptoKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCryptoKey.Location = new System.Drawing.Point(384, 8);
			this.cbCryptoKey.Name = "cbCryptoKey";
			this.cbCryptoKey.Size = new System.Drawing.Size(176, 21);
			this.cbCryptoKey.TabIndex = 3;
			this.cbCryptoKey.ValueMember = "Name";
			// 
			// m_dsLicenseFormat
			// 
			this.m_dsLicenseFormat.DataSetName = "LicenseFormatDataset";
			this.m_dsLicenseFormat.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// cbCryptoParams
			// 
			this.cbCryptoParams.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_dsLicenseFormat, "CryptoParams.Parameter"));
			this.cbCryptoParams.DataSource = this.m_dsLicenseFormat.CustomValues;
			this.cbCryptoParams.DisplayMember = "Name";
			this.cbCryptoParams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCryptoParams.Location = new System.Drawing.Point(128, 8);
			this.cbCryptoParams.Name = "cbCryptoParams";
			this.cbCryptoParams.Size = new System.Drawing.Size(176, 21);
			this.cbCryptoParams.TabIndex = 2;
			this.cbCryptoParams.ValueMember = "Name";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(312, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Crypto Key:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Crypto Parameters:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlTexts
			// 
			this.pnlTexts.Controls.Add(this.cmdSaveToFile);
			this.pnlTexts.Controls.Add(this.cmdPrepareSource);
			this.pnlTexts.Controls.Add(this.cmdClose);
			this.pnlTexts.Controls.Add(this.cmdToClipboard);
			this.pnlTexts.Controls.Add(this.cmdEncrypt);
			this.pnlTexts.Controls.Add(this.pnlEncrypted);
			this.pnlTexts.Controls.Add(this.pnlSourceText);
			this.pnlTexts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTexts.Location = new System.Drawing.Point(0, 40);
			this.pnlTexts.Name = "pnlTexts";
			this.pnlTexts.Size = new System.Drawing.Size(752, 330);
			this.pnlTexts.TabIndex = 1;
			this.pnlTexts.Resize += new System.EventHandler(this.pnlTexts_Resize);
			// 
			// cmdPrepareSource
			// 
			this.cmdPrepareSource.FlatStyle = FlatStyle.System;
			this.cmdPrepareSource.Location = new System.Drawing.Point(328, 24);
			this.cmdPrepareSource.Name = "cmdPrepareSource";
			this.cmdPrepareSource.Size = new System.Drawing.Size(96, 23);
			this.cmdPrepareSource.TabIndex = 5;
			this.cmdPrepareSource.Text = "Prepare Source";
			this.ttMain.SetToolTip(this.cmdPrepareSource, "Prepare source code for encryption");
			this.cmdPrepareSource.Click += new System.EventHandler(this.cmdPrepareSource_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdClose.FlatStyle = FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(328, 136);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(96, 23);
			this.cmdClose.TabIndex = 4;
			this.cmdClose.Text = "Close";
			// 
			// cmdToClipboard
			// 
			this.cmdToClipboard.FlatStyle = FlatStyle.System;
			this.cmdToClipboard.Location = new System.Drawing.Point(328, 96);
			this.cmdToClipboard.Name = "cmdToClipboard";
			this.cmdToClipboard.Size = new System.Drawing.Size(96, 23);
			this.cmdToClipboard.TabIndex = 3;
			this.cmdToClipboard.Text = "To Clipboard";
			this.ttMain.SetToolTip(this.cmdToClipboard, "Put encrypted data to Clipboard");
			this.cmdToClipboard.Click += new System.EventHandler(this.cmdToClipboard_Click);
			// 
			// cmdEncrypt
			// 
			this.cmdEncrypt.FlatStyle = FlatStyle.System;
			this.cmdEncrypt.Location = new System.Drawing.Point(328, 48);
			this.cmdEncrypt.Name = "cmdEncrypt";
			this.cmdEncrypt.Size = new System.Drawing.Size(96, 23);
			this.cmdEncrypt.TabIndex = 2;
			this.cmdEncrypt.Text = "Encrypt";
			this.cmdEncrypt.Click += new System.EventHandler(this.cmdEncrypt_Click);
			// 
			// pnlEncrypted
			// 
			this.pnlEncrypted.Controls.Add(this.txtEncrypted);
			this.pnlEncrypted.Controls.Add(this.label4);
			this.pnlEncrypted.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlEncrypted.Location = new System.Drawing.Point(432, 0);
			this.pnlEncrypted.Name = "pnlEncrypted";
			this.pnlEncrypted.Size = new System.Drawing.Size(320, 330);
			this.pnlEncrypted.TabIndex = 1;
			// 
			// txtEncrypted
			// 
			this.txtEncrypted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEncrypted.Location = new System.Drawing.Point(0, 23);
			this.txtEncrypted.MaxLength = 1000000;
			this.txtEncrypted.Multiline = true;
			this.txtEncrypted.Name = "txtEncrypted";
			this.txtEncrypted.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtEncrypted.Size = new System.Drawing.Size(320, 307);
			this.txtEncrypted.TabIndex = 2;
			this.txtEncrypted.Text = "";
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(320, 23);
			this.label4.TabIndex = 1;
			this.label4.Text = "Encrypted Text";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlSourceText
			// 
			this.pnlSourceText.Controls.Add(this.txtSource);
			this.pnlSourceText.Controls.Add(this.label3);
			this.pnlSourceText.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSourceText.Location = new System.Drawing.Point(0, 0);
			this.pnlSourceText.Name = "pnlSourceText";
			this.pnlSourceText.Size = new System.Drawing.Size(320, 330);
			this.pnlSourceText.TabIndex = 0;
			// 
			// txtSource
			// 
			this.txtSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSource.Location = new System.Drawing.Point(0, 23);
			this.txtSource.MaxLength = 1000000;
			this.txtSource.Multiline = true;
			this.txtSource.Name = "txtSource";
			this.txtSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSource.Size = new System.Drawing.Size(320, 307);
			this.txtSource.TabIndex = 1;
			this.txtSource.Text = "";
			this.txtSource.WordWrap = false;
			// 
			// label3
			// 
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(320, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = "Source Text";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdSaveToFile
			// 
			this.cmdSaveToFile.FlatStyle = FlatStyle.System;
			this.cmdSaveToFile.Location = new System.Drawing.Point(328, 72);
			this.cmdSaveToFile.Name = "cmdSaveToFile";
			this.cmdSaveToFile.Size = new System.Drawing.Size(96, 23);
			this.cmdSaveToFile.TabIndex = 6;
			this.cmdSaveToFile.Text = "Save to file";
			this.ttMain.SetToolTip(this.cmdSaveToFile, "Save encrypted data to file");
			this.cmdSaveToFile.Click += new System.EventHandler(this.cmdSaveToFile_Click);
			// 
			// sfdEncryptedData
			// 
			this.sfdEncryptedData.DefaultExt = "txt";
			this.sfdEncryptedData.Filter = "Text (*.txt)|*.txt|All Files (*.*)|*.*";
			// 
			// EncryptTextForm
			// 
			this.AcceptButton = this.cmdClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 370);
			this.Controls.Add(this.pnlTexts);
			this.Controls.Add(this.pnlCryptoParams);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EncryptTextForm";
			this.ShowInTaskbar = false;
			this.Text = "Encrypt Text";
			this.pnlCryptoParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dsLicenseFormat)).EndInit();
			this.pnlTexts.ResumeLayout(false);
			this.pnlEncrypted.ResumeLayout(false);
			this.pnlSourceText.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdGenerateCryptoParams_Click(object sender, System.EventArgs e)
		{
			try 
			{
				RSACryptoServiceProvider cryptoProvider = new RSACryptoServiceProvider();
				string key;
				// The key is derived from the same provider whose XML, private parameters
				// included, is stored next.
				key = CryptoHelper.GenerateCryptoKey(cryptoProvider);
				m_dsLicenseFormat.CustomValues.AddCustomValuesRow(
					m_iLicenseID,
					"CryptoParams",
					m_oVersionView.Compose(cryptoProvider.ToXmlString(true)));
				m_dsLicenseFormat.CustomValues.AddCustomValuesRow(
					m_iLicenseID,
					"CryptoKey",
					key);

				// The same two rows go into the caller's dataset so they remain after this form
				// closes.
				m_dsOriginalLicenseFormat.CustomValues.AddCustomValuesRow(
					m_iLicenseID,
					"CryptoParams",
					m_oVersionView.Compose(cryptoProvider.ToXmlString(true)));
				m_dsOriginalLicenseFormat.CustomValues.AddCustomValuesRow(
					m_iLicenseID,
					"CryptoKey",
					key);

				// The mirror is rebuilt from CustomValues so the key combo also lists the rows
				// just added.
				m_dsLicenseFormat.CustomValues_2.Clear();
				foreach (LicenseFormatDataset.CustomValuesRow row in m_dsLicenseFormat.CustomValues)
				{
					m_dsLicenseFormat.CustomValues_2.AddCustomValues_2Row(row.LicenseID, row.Name, row.CustomValue);
				}


				// Selection is by name because ValueMember is Name on both combos.
				this.cbCryptoParams.SelectedValue = "CryptoParams";
				this.cbCryptoKey.SelectedValue = "CryptoKey";
			}
			catch (Exception ex) 
			{
				MessageBox.Show(
					"Exception \n" +
					ex.Message +
					"\noccurs during attempt to generate crypto parameters.",
					LicenseGeneratorForm.m_sApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Centers the buttons and splits the rest between the two text panels. For example, a
		/// width of 752 with 96-wide buttons gives Left = (752-96)/2 = 328 and panel widths of 324.
		/// </summary>
		private void pnlTexts_Resize(object sender, System.EventArgs e)
		{
			this.cmdEncrypt.Left = (this.pnlTexts.Width - this.cmdEncrypt.Width) / 2;
			this.cmdToClipboard.Left = (this.pnlTexts.Width - this.cmdToClipboard.Width) / 2;
			this.cmdSaveToFile.Left = (this.pnlTexts.Width - this.cmdSaveToFile.Width) / 2;
			this.cmdClose.Left = (this.pnlTexts.Width - this.cmdClose.Width) / 2;
			this.cmdPrepareSource.Left = (this.pnlTexts.Width - this.cmdPrepareSource.Width) / 2;
			this.pnlSourceText.Width = (this.pnlTexts.Width - this.cmdEncrypt.Width) / 2 - 4;
			this.pnlEncrypted.Width = (this.pnlTexts.Width - this.cmdEncrypt.Width) / 2 - 4;
		}

		private void cmdEncrypt_Click(object sender, System.EventArgs e)
		{
			if (this.cbCryptoParams.SelectedIndex != -1 &&
				this.cbCryptoKey.SelectedIndex != -1)
			{

				// This commits the combos' pending selections into the bound CryptoParams row
				// before they are read.
				this.BindingContext[m_dsLicenseFormat, "CryptoParams"].EndCurrentEdit();

				// Both selected names are looked up in CustomValues. If either row is missing,
				// null or blank after trimming, the click does nothing.
				LicenseFormatDataset.CustomValuesRow row = 
					m_dsLicenseFormat.CustomValues.FindByName((string)this.cbCryptoParams.SelectedValue);
				if (row != null && !row.IsCustomValueNull())
				{
					string parameters = row.CustomValue.Trim();
					if (parameters.Trim() != String.Empty)
					{
						row = m_dsLicenseFormat.CustomValues.FindByName((string)this.cbCryptoKey.SelectedValue);
						if (row != null && !row.IsCustomValueNull())
						{
							string key = row.CustomValue.Trim();
							if (key.Trim() != String.Empty)
							{
								this.txtEncrypted.Text = m_oVersionView.EncodeString(this.txtSource.Text, parameters, key);
							}
						}
					}
				}
			}
		}

		private void cmdToClipboard_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(this.txtEncrypted.Text);
		}

		private void cmdPrepareSource_Click(object sender, System.EventArgs e)
		{
			PrepareSourceForm frmPrepareSource = new PrepareSourceForm();
			if (frmPrepareSource.ShowDialog() == DialogResult.OK)
			{
				this.txtSource.Text = frmPrepareSource.CodeToEncrypt;
				m_sBaseFileName = frmPrepareSource.BaseFileName;
			}
		}

		private void cmdSaveToFile_Click(object sender, System.EventArgs e)
		{
			if (m_sBaseFileName != null)
			{
				// For example, a base name "Main" suggests "MainEncrypted.txt".
				this.sfdEncryptedData.FileName = m_sBaseFileName + "Encrypted.txt";
			}
			else
			{
				this.sfdEncryptedData.FileName = null;
			}

			if (this.sfdEncryptedData.ShowDialog() == DialogResult.OK)
			{
				// Passing false overwrites any existing file rather than appending to it.
				StreamWriter sw = new StreamWriter(this.sfdEncryptedData.FileName, false);
				sw.Write(this.txtEncrypted.Text);
				sw.Close();
			}
		}
	}
}
