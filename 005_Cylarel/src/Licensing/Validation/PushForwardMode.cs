using System.Collections.Generic;

namespace Cylarel.Licensing.Validation
{
	/// <summary>
	/// List of operation modes. Specifies what is the behaviour of date counters in case of push forward attack.
	/// </summary>
	public enum PushForwardMode
	{
	/// <summary>
	/// Push forward attack is not tracked.
	/// </summary>
		Off = 0,
		/// <summary>
		/// Product is explicitily expired by counter fields.
		/// </summary>
		Expire = 1,
		/// <summary>
		/// Push forward attack is traced but ignored.
		/// </summary>
		ContinueExecution = 2
	}
}
