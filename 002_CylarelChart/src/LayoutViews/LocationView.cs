/*
 * A WinForms row with a drop-down of LocationType values and two spinners for X and Y, each
 * ranging from -10000 to 10000 with one decimal.
 */
using System.Drawing;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Strings = Cylarel.Chart.Resources.Messages;
	/// <summary>
	/// Edits a Location inside another view (LegendView's): how X and Y are measured, and X and Y.
	/// </summary>
	public class LocationView : LayoutBaseView
	{
		private ComboBox cbLocationType;
		private NumericUpDown nudX;
		private NumericUpDown nudY;

		public LocationView()
		{
			cbLocationType = new ComboBox();
			cbLocationType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbLocationType.Location = new Point(0, 0);
			cbLocationType.Size = new Size(100, 21);
			cbLocationType.Tag = "LocationType";
			cbLocationType.DisplayMember = "DisplayText";
			cbLocationType.ValueMember = "Value";
			// The list holds EnumerationValue items, so DisplayMember and ValueMember, set before
			// it, show the text and keep the enum value.
			cbLocationType.DataSource = ChartUtilities.ConvertEnumForBinding(typeof(LocationType), Strings.ResourceManager);
			nudX = NewCoordinate(106, "X");
			nudY = NewCoordinate(162, "Y");
			Controls.Add(cbLocationType);
			Size = new Size(220, 22);
			SetEvents(this.Controls);
		}

		/// <summary>
		/// Adds the spinner to Controls itself, which is why the constructor adds only the combo
		/// box before SetEvents.
		/// </summary>
		private NumericUpDown NewCoordinate(int aiLeft, string asProperty)
		{
			NumericUpDown nud = new NumericUpDown();
			nud.DecimalPlaces = 1;
			nud.Minimum = -10000;
			nud.Maximum = 10000;
			nud.Location = new Point(aiLeft, 0);
			nud.Size = new Size(50, 20);
			nud.Tag = asProperty;
			Controls.Add(nud);
			return nud;
		}
	}
}
