using Cylarel.TreeView;

namespace Cylarel.Chart.TreeView
{
	/// <summary>
	/// Creates the view named in a tree structure's ViewClass attribute ("Namespace.Class,Assembly");
	/// returns null for a name it does not know.
	/// </summary>
	public interface IViewFactory
	{
		IDataView CreateView(string ViewClassName);
	}
}
