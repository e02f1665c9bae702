using System.Xml.Linq;

namespace Cylarel.Licensing.DataExchange
{
	/// <summary>
	/// Represents an object used to parse a flat string input and output an XML source.
	/// </summary>
	public interface IStringImporter
	{
		/// <summary>
		/// Parses the given order data and returns a Customer element holding the customer's
		/// details as attributes and a nested Purchase element with the purchase details.
		/// </summary>
		XElement Import(string asDataString);
	}
}
