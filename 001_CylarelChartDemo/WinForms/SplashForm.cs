/*
 * Fixed window, centred on screen without control box or taskbar button, filled by a centred
 * loading label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.Demo
{
	/// <summary>
	/// Shown by the main form while it loads the demo tree.
	/// </summary>
	public class SplashForm : Form
	{
		private Label lblLoading;

		public SplashForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblLoading = new Label();
			this.SuspendLayout();
			// 
			// lblLoading
			// 
			this.lblLoading.Dock = DockStyle.Fill;
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Text = "Cylarel.Chart Demo Application\r\nLoading...";
			this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// SplashForm
			// 
			this.ClientSize = new Size(320, 120);
			this.Controls.Add(this.lblLoading);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
