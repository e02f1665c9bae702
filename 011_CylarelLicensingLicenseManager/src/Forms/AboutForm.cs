using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Help/About: the program's name, version and copyright, read from its assembly.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblProduct;
        private Button btnOK;

        public AboutForm()
        {
            InitializeComponent();
            Assembly loAssembly = typeof(AboutForm).Assembly;
            object[] loaCopyright = loAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            // Without an AssemblyCopyrightAttribute, the label keeps just the name and version
            // lines.
            this.lblProduct.Text = MainForm.m_sApplicationName + "\nVersion " + loAssembly.GetName().Version +
                (loaCopyright.Length > 0 ? "\n" + ((AssemblyCopyrightAttribute)loaCopyright[0]).Copyright : "");
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Size = new Size(296, 60);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(233, 80);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(320, 115);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + MainForm.m_sApplicationName;
            this.ResumeLayout(false);
        }
    }
}
