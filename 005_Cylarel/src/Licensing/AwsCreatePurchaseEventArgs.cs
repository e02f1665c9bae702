using System;

namespace Cylarel.Licensing
{
	/// <summary>
	/// Event args passed to the event when the purchase and key creation process is completed.
	/// </summary>
	public class AwsCreatePurchaseEventArgs : EventArgs
	{
		/// <summary>
		/// Gets a value indicating whether the process was successful.
		/// </summary>
		public bool Success { get; private set; }

		/// <summary>
		/// Gets the generated license keys.
		/// </summary>
		public string[] Keys { get; private set; }
	}
}
