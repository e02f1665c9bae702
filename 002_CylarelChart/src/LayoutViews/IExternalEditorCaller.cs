using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// A form that runs the external editor registered under a name on a view's control.
	/// </summary>
	public interface IExternalEditorCaller
	{
		bool CallExternalEditor(string name, Control editControl);
	}
}
