using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Asks for one line of text; the caller sets the caption (Text), the prompt (Label) and the height.
    /// </summary>
    public class RequestTextForm : DialogForm
    {
        private System.Windows.Forms.Label lblText;
        private TextBox txtText;

        public RequestTextForm()
        {
            this.txtText = new TextBox();
            this.lblText = new System.Windows.Forms.Label();
            AddControl(this.lblText, DockStyle.Top);
            AddControl(this.txtText, DockStyle.Top);
        }

        public string Label
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public string EnteredText
        {
            get { return txtText.Text.Trim(); }
        }
    }
}
