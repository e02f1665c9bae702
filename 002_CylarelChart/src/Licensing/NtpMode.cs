namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// Defines the work mode for the NTP client.
	/// </summary>
	public enum NtpMode
	{
		/// <summary>
		/// Operates in symmetric active mode primarily used in mutual backup configurations.
		/// </summary>
		SymmetricActive	= 0x0,
		/// <summary>
		/// Operates in symmetric passive mode primarily used in mutual backup configurations.
		/// </summary>
		SymmetricPassive= 0x1,
		/// <summary>
		/// Operates in client mode.
		/// </summary>
		Client			= 0x2,
		/// <summary>
		/// Operates in server mode.
		/// </summary>
		Server			= 0x3,
		/// <summary>
		/// Operates in broadcast mode primarily used on local networks.
		/// </summary>
		Broadcast		= 0x4,
		/// <summary>
		/// Operates in unknown mode.
		/// </summary>
		Unknown			= 0x5,
	}
}
