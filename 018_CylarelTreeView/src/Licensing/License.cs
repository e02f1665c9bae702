using System;
using System.ComponentModel;

namespace Cylarel.TreeView.Licensing
{
	/// <summary>
	/// The license of the tree-view controls: Cylarel.Licensing's License, which the controls read
	/// as this library's type. LicenseProvider builds it from a control's keys.
	/// </summary>
	public class License : Cylarel.Licensing.License
	{
		public License(LicenseContext context, Type type, Cylarel.Licensing.ILicenseKeyProvider keyProvider)
			: base(context, type, keyProvider)
		{
		}
	}
}
