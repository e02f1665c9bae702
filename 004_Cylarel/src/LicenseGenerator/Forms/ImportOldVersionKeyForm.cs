/*
 * Collects an old version key in a multiline box without checking it. txtKey is internal so the
 * calling view can read it once the dialog returns OK. Cancel or Esc ends the dialog with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Takes the version key of an older version; the version view stores it as this version's
	/// RC2_Key when the dialog ends with OK.
	/// </summary>
	public class ImportOldVersionKeyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public ImportOldVersionKeyForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 20);
			this.label1.Text = "Version Key of the old version:";
			// 
			// txtKey
			// 
			this.txtKey.Location = new System.Drawing.Point(8, 32);
			this.txtKey.Multiline = true;
			this.txtKey.Name = "txtKey";
			this.txtKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtKey.Size = new System.Drawing.Size(400, 96);
			this.txtKey.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(252, 136);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(333, 136);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// ImportOldVersionKeyForm
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(416, 168);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportOldVersionKeyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Old Version Key";
			this.ResumeLayout(false);
		}
	}
}
