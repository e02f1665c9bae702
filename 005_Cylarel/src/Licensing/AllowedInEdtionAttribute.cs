using System;

namespace Cylarel.Licensing
{
	/// <summary>
	/// Specifies whether a feature is allowed to called, when using a specific edition.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class AllowedInEdtionAttribute : Attribute
	{
		/// <summary>
		/// Stored exactly as given; the constructor neither splits nor checks the text, so any
		/// separator format is left to whoever reads Editions.
		/// </summary>
		string _editions;

		/// <summary>
		/// Constructs a new instance of the allowed in edition attribute.
		/// </summary>
		/// <param name="editions">The editions where a feature is allowed.</param>
		public AllowedInEdtionAttribute(string editions)
		{
			// A null argument is kept as is.
			this._editions = editions;
		}

		/// <summary>
		/// Gets the editions where a feature is allowed.
		/// </summary>
		public string Editions { get { return _editions; } }
	}
}
