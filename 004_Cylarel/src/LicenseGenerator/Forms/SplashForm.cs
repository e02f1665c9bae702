/*
 * A centred 400-by-200 splash window: a bold title fills the client area above a 32-pixel
 * "Loading..." strip docked at the bottom, with no control box or taskbar button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Shown by LicenseGeneratorForm while the license is validated and the trees are loaded;
	/// closed at the end of LicenseGeneratorForm_Load.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblLoading;

		public SplashForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Text = "Cylarel License Generator";
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLoading
			// 
			this.lblLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(400, 32);
			this.lblLoading.Text = "Loading...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashForm
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblLoading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
