namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// An enumeration for the text group, used by the region editor.
	/// </summary>
	public enum TextGroup
	{
		/// <summary>
		/// No text group.
		/// </summary>
		None,
		/// <summary>
		/// The title text group.
		/// </summary>
		Titles,
		/// <summary>
		/// The footer text group.
		/// </summary>
		Footers
	}
}
