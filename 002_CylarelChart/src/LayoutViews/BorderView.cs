/*
 * Builds a fixed-size WinForms panel with a caption and a one-decimal spinner for a border's
 * width, adds the border icon to the inherited image list and passes its controls to SetEvents.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	using Strings = Cylarel.Chart.Resources.Messages;
	using Images = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Edits a Border inside another view (FillView's, ElementView's): its width.
	/// </summary>
	public class BorderView : LayoutBaseView
	{
		private Label lblWidth;
		private NumericUpDown nudWidth;

		public BorderView()
		{
			lblWidth = new Label();
			lblWidth.Location = new Point(0, 3);
			lblWidth.AutoSize = true;
			lblWidth.Text = Strings.ResourceManager.GetString("BorderView");
			nudWidth = new NumericUpDown();
			nudWidth.DecimalPlaces = 1;
			nudWidth.Location = new Point(80, 0);
			nudWidth.Size = new Size(50, 20);
			nudWidth.Tag = "Width";
			Controls.Add(lblWidth);
			Controls.Add(nudWidth);
			Size = new Size(140, 22);
			m_ImageList.Add(Images.Border);
			// Runs after both controls are added, so the collection it receives holds the spinner
			// tagged "Width".
			SetEvents(this.Controls);
		}

		public override string ViewName
		{
			get { return Strings.ResourceManager.GetString("BorderView"); }
		}
	}
}
