/*
 * Declares one enum type and nothing else.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cylarel.Chart.Demo.Views {
	/// <summary>
	/// Values use default numbering: Random is 0, DataView is 3.
	/// </summary>
	public enum DataType { Random, XML, DataBase, DataView }
}
