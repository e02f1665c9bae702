using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// An editor registered by name with a form (ChartLayoutForm, RegionLayoutForm) and created
	/// anew for every call; it edits the given control's value and tells whether it changed it.
	/// </summary>
	public interface IExternalEditor
	{
		bool Run(Control editControl);
	}
}
