namespace Cylarel.Chart
{
	/// <summary>
	/// Defines the way a XML should be loaded.
	/// </summary>
	public enum XmlLoadMode
	{
		/// <summary>
		/// The XML will overlad the current content.
		/// </summary>
		Overload,
		/// <summary>
		/// The content will be removed and replaced by the XML code.
		/// </summary>
		Override,
		/// <summary>
		/// Only the attributes will be loaded, new nodes will be ignored.
		/// </summary>
		OverrideAttributes,
		/// <summary>
		/// The corresponding node will be deleted.
		/// </summary>
		Delete
	}
}
