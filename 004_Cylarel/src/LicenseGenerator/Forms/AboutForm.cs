/*
 * Shows a fixed-size About dialog. Its label joins the application name with the product name,
 * version and company from this assembly's version resource. OK is the AcceptButton and closes the
 * dialog.
 */
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Help/About: the program's product name, version and company, read from its version info.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Button cmdOK;

		public AboutForm()
		{
			InitializeComponent();
			// The path is that of the assembly defining this form, so the values come from its own
			// version resource and not from whatever program hosts it.
			FileVersionInfo loVersionInfo = FileVersionInfo.GetVersionInfo(typeof(AboutForm).Assembly.Location);
			this.lblProduct.Text = LicenseGeneratorForm.m_sApplicationName + "\n" + loVersionInfo.ProductName
				+ "\nVersion " + loVersionInfo.ProductVersion + "\n" + loVersionInfo.CompanyName;
		}

		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(296, 64);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(233, 84);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.cmdOK;
			this.ClientSize = new System.Drawing.Size(320, 119);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Cylarel.Licensing";
			this.ResumeLayout(false);
		}
	}
}
