/*
 * Lets the user load a C#, VB.NET or other text file into an editable box. After OK, the edited
 * text and the file's base name are read back through read-only properties. Opening a second file
 * replaces both the text and the name.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Prepares the source to encrypt: opens a source file, shows its code for editing and hands
	/// back the code and the file's base name, which EncryptTextForm offers when it saves.
	/// </summary>
	public class PrepareSourceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null if code is typed or pasted without opening a file.
		/// </summary>
		private string m_sBaseFileName = null;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdOpen;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.OpenFileDialog ofdSource;

		public PrepareSourceForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The code to encrypt, as shown in the dialog.
		/// </summary>
		public string CodeToEncrypt
		{
			get { return txtCode.Text; }
		}

		/// <summary>
		/// The name of the opened source file without its extension; null until a file is opened.
		/// </summary>
		public string BaseFileName
		{
			get { return m_sBaseFileName; }
		}

		private void InitializeComponent()
		{
			this.txtCode = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdOpen = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.ofdSource = new System.Windows.Forms.OpenFileDialog();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtCode
			// 
			this.txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCode.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtCode.Multiline = true;
			this.txtCode.Name = "txtCode";
			this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCode.WordWrap = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cmdOpen);
			this.pnlButtons.Controls.Add(this.cmdOK);
			this.pnlButtons.Controls.Add(this.cmdCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(592, 40);
			// 
			// cmdOpen
			// 
			this.cmdOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOpen.Location = new System.Drawing.Point(8, 8);
			this.cmdOpen.Name = "cmdOpen";
			this.cmdOpen.Size = new System.Drawing.Size(96, 23);
			this.cmdOpen.Text = "Open Source...";
			this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(424, 8);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(505, 8);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.Text = "Cancel";
			// 
			// ofdSource
			// 
			this.ofdSource.Filter = "C# files (*.cs)|*.cs|VB.NET files (*.vb)|*.vb|All files (*.*)|*.*";
			// 
			// PrepareSourceForm
			// 
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(592, 400);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.pnlButtons);
			this.Name = "PrepareSourceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Prepare Source";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void cmdOpen_Click(object sender, System.EventArgs e)
		{
			if (ofdSource.ShowDialog() == DialogResult.OK)
			{
				// StreamReader honours a byte order mark and otherwise reads the file as UTF-8.
				StreamReader loReader = new StreamReader(ofdSource.FileName);
				txtCode.Text = loReader.ReadToEnd();
				loReader.Close();
				// Set only after a successful read; for example, Key.cs gives Key.
				m_sBaseFileName = Path.GetFileNameWithoutExtension(ofdSource.FileName);
			}
		}
	}
}
