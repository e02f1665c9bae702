using System;
using System.ComponentModel;
using Cylarel.Licensing;

namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// The license of the chart control: Cylarel.Licensing's License, which the chart reads as this
	/// library's type. The chart's LicenseProvider builds it from the control's keys; the engine
	/// behind it refuses as it does for every product.
	/// </summary>
	public class License : Cylarel.Licensing.License
	{
		public License(LicenseContext context, Type type, ILicenseKeyProvider keyProvider)
			: base(context, type, GetKeys(keyProvider))
		{
		}

		/// <summary>
		/// The chart's keys as Cylarel.Licensing's key provider, which holds no embedded license
		/// assembly (the control gives none). The three keys that provider adds take the values the
		/// licensing programs give them: the default container, the license loaded when it is
		/// built, at most 20 containers.
		/// </summary>
		private static SerializableLicenseKeyProvider GetKeys(ILicenseKeyProvider aoKeyProvider)
		{
			SerializableLicenseKeyProvider loKeys = new SerializableLicenseKeyProvider();
			loKeys.m_sLicenseParameters = aoKeyProvider.LicenseParameters;
			loKeys.m_sLicenseKey = aoKeyProvider.LicenseKey;
			loKeys.m_sLicenseFileName = aoKeyProvider.LicenseFileName;
			loKeys.m_bBypassExpirationCheck = aoKeyProvider.BypassExpirationCheck;
			loKeys.m_bUseMachineKeyStore = aoKeyProvider.UseMachineKeyStore;
			loKeys.m_bEmbeddedOnly = aoKeyProvider.EmbeddedOnly;
			loKeys.m_bBypassSignatureForEmbedded = aoKeyProvider.BypassSignatureForEmbedded;
			loKeys.m_iServiceIndex = aoKeyProvider.ServiceIndex;
			loKeys.m_iProtectedStorage = aoKeyProvider.ProtectedStorage;
			loKeys.m_bUseMachineProtectedStorage = aoKeyProvider.UseMachineProtectedStorage;
			loKeys.m_sBaseContainerName = string.Empty;
			loKeys.m_bDoLoadLicense = true;
			loKeys.m_iMaxContainersNumber = 20;
			return loKeys;
		}
	}
}
