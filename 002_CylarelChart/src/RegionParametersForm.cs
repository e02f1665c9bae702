using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Cylarel.TreeView;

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

		/// <summary>
		/// Shows the parameters view of a layout element (and the views of its embedded child
		/// elements) in this dialog, sized to the view; OK writes the edits into the element.
		/// Returns whether OK was chosen.
		/// </summary>
		public static bool ShowParameters(IXmlTreeDataView aoView, XmlElement axElement)
		{
			aoView.InitiateView(axElement, null, false);
			foreach (XmlNode loChild in axElement.ChildNodes)
			{
				if (loChild.NodeType == XmlNodeType.Element)
					aoView.InitializeChildView((XmlElement)loChild, null, false);
			}

			RegionParametersForm loForm = new RegionParametersForm();
			loForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			loForm.ShowInTaskbar = false;
			loForm.StartPosition = FormStartPosition.CenterParent;
			loForm.Size = new Size(((Control)aoView).Width + 8, ((Control)aoView).Height + 70);
			loForm.Text = "Parameters: " + aoView.ViewName;
			((Control)aoView).Dock = DockStyle.Fill;
			loForm.ViewPanel.Controls.Add((Control)aoView);
			aoView.ShowView(axElement, false);

			bool lbOK = (loForm.ShowDialog() == DialogResult.OK);
			if (lbOK)
			{
				aoView.ApplyChanges();
				foreach (XmlNode loChild in axElement.ChildNodes)
				{
					if (loChild.NodeType == XmlNodeType.Element)
						aoView.ApplyChangesInChildView((XmlElement)loChild, null);
				}
			}
			return lbOK;
		}
	}
}
