using System;

namespace Cylarel.Licensing.Validation
{
	/// <summary>
	/// Finds the licensing engine's types by name for Validator and UdpSocket. The types are those
	/// that InterfaceParams loads from its encrypted resources (not in the repo): without them
	/// every name resolves to null.
	/// </summary>
	internal static class TypeResolver
	{
		static TypeResolver ()
		{
			InterfaceParams.Load();
		}

		/// <summary>
		/// Returns the engine type of the given full name, or null.
		/// </summary>
		public static Type GetType ( String asName )
		{
			return InterfaceParams.GetType ( asName );
		}
	}
}
