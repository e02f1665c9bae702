using System;

namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// Defines which type of the hardware is used to invalidate a license.
	/// </summary>
	[FlagsAttribute()]
	public enum HardwareToleranceLevel
	{
		/// <summary>
		/// License is bound against the motherboard.
		/// </summary>
		Motherboard		= 1,
		/// <summary>
		/// License is bound against the processor.
		/// </summary>
		Processor		= 2,
		/// <summary>
		/// License is bound against the network card.
		/// </summary>
		NetworkCard		= 4,
		/// <summary>
		/// License is bound against the hard drive.
		/// </summary>
		HardDrive		= 8
	}
}
