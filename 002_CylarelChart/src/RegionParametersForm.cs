using System.Windows.Forms;

namespace Cylarel.Chart
{
	/// <summary>
	/// Dialog of one region's parameters view: the caller puts the view in ViewPanel; OK and
	/// Cancel close it with their DialogResult.
	/// </summary>
	public class RegionParametersForm : Form
	{
		private Panel pnlView;
		private Panel pnlButtons;
		private Button cmdOk;
		private Button cmdCancel;

		public RegionParametersForm()
		{
			this.pnlView = new Panel();
			this.pnlButtons = new Panel();
			this.cmdOk = new Button();
			this.cmdCancel = new Button();

			this.pnlView.Dock = DockStyle.Fill;
			this.pnlView.Name = "pnlView";

			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 40;
			this.pnlButtons.Name = "pnlButtons";

			this.cmdOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdOk.DialogResult = DialogResult.OK;
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Text = "OK";
			this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Text = "Cancel";
			this.pnlButtons.Controls.Add(this.cmdOk);
			this.pnlButtons.Controls.Add(this.cmdCancel);
			this.pnlButtons.Width = 300;
			this.cmdCancel.Location = new System.Drawing.Point(216, 8);
			this.cmdOk.Location = new System.Drawing.Point(136, 8);

			this.Controls.Add(this.pnlView);
			this.Controls.Add(this.pnlButtons);
			this.AcceptButton = this.cmdOk;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Name = "RegionParametersForm";
		}

		/// <summary>
		/// The panel the parameters view is added to.
		/// </summary>
		public Panel ViewPanel
		{
			get { return pnlView; }
		}
	}
}
