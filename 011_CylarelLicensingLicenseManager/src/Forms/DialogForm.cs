using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// The small dialogs of the views: OK and Cancel at the bottom, fields docked from the top in the
    /// order they are added, and one control filling the rest.
    /// </summary>
    public class DialogForm : Form
    {
        protected FlowLayoutPanel pnlButtons;
        protected Button cmdOK;
        protected Button cmdCancel;

        public DialogForm()
        {
            this.cmdOK = new Button();
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Text = "OK";
            this.cmdCancel = new Button();
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Text = "Cancel";
            this.pnlButtons = new FlowLayoutPanel();
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Controls.Add(this.cmdOK);
            this.Controls.Add(this.pnlButtons);
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(420, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Docks the control below the fields added before it (aeDock Top), or over the rest of the
        /// form (aeDock Fill, added last).
        /// </summary>
        protected T AddControl<T>(T aoControl, DockStyle aeDock) where T : Control
        {
            aoControl.Dock = aeDock;
            this.Controls.Add(aoControl);
            aoControl.BringToFront();
            return aoControl;
        }

        /// <summary>
        /// Adds a label with the given text and the control below it.
        /// </summary>
        protected T AddField<T>(string asLabel, T aoControl) where T : Control
        {
            Label loLabel = new Label();
            loLabel.Text = asLabel;
            loLabel.Height = 18;
            AddControl(loLabel, DockStyle.Top);
            return AddControl(aoControl, DockStyle.Top);
        }
    }
}
