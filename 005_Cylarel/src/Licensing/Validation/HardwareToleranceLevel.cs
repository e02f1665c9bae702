using System;
using System.Collections.Generic;

namespace Cylarel.Licensing.Validation
{
	/// <summary>
	/// List of supported hardware elements which are used for generation of PCKey.
	/// </summary>
	[FlagsAttribute]
	public enum HardwareToleranceLevel
	{
        /// <summary>
        /// Each value is a separate bit, so elements combine with OR; all seven give 127.
        /// </summary>
        Motherboard = 1, 
Processor = 2, 
NetworkCard = 4, 
HardDrive = 8, 
BIOS = 16, 
TerminalServerPCName = 32, 
OperatingSystem = 64
	}
}
