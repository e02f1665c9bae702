using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	using Strings = Cylarel.Chart.Resources.Messages;
	/// <summary>
	/// Edits a LineStyle inside another view (GridView's lines): the thickness and the dash
	/// pattern (numbers separated by commas; empty for a solid line).
	/// </summary>
	public class LineStyleView : LayoutBaseView
	{
		private NumericUpDown nudThickness;
		private TextBox txtDashStyle;

		public LineStyleView()
		{
			nudThickness = new NumericUpDown();
			nudThickness.DecimalPlaces = 1;
			nudThickness.Increment = 0.5m;
			nudThickness.Location = new Point(0, 0);
			nudThickness.Size = new Size(50, 20);
			nudThickness.Tag = "Thickness";
			txtDashStyle = new TextBox();
			txtDashStyle.Location = new Point(56, 0);
			txtDashStyle.Size = new Size(90, 20);
			txtDashStyle.Tag = "DashStyle";
			Controls.Add(nudThickness);
			Controls.Add(txtDashStyle);
			Size = new Size(150, 22);
			SetEvents(this.Controls);
		}

		public override string ViewName
		{
			get { return Strings.ResourceManager.GetString("LineStyleView"); }
		}
	}
}
