/*
 * Shows a borderless, centred 400×240 window with the zoomed logo; the label, added last, docks to
 * the bottom first and the picture fills what remains.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Shown by MainForm while the licence is checked and the database opened; closed at the end of
    /// MainForm_Load.
    /// </summary>
    public class SplashForm : Form
    {
        private PictureBox pbLogo;
        private Label lblLoading;

        public SplashForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.lblLoading = new Label();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Dock = DockStyle.Fill;
            this.pbLogo.Image = Cylarel.Licensing.LicenseManager.Properties.Resources.CylarelLicensingLogo_600;
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = DockStyle.Bottom;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SplashForm
            // 
            this.ClientSize = new Size(400, 240);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
