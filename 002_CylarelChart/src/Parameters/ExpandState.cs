namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Tree levels given to XmlTreeView.ApplyChanges. A view applying its own changes starts
	/// below the top level, so the tree does not reselect (and reload) the view being edited.
	/// </summary>
	public class ExpandState
	{
		public const int EXPANDED = 1;
	}
}
