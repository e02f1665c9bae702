using System;
using System.ComponentModel;
using System.IO;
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

		/// <summary>
		/// Embedded resource whose first line holds the license parameters and second the key.
		/// </summary>
		internal static readonly string m_sParameters = "Parameters.txt";

		/// <summary>
		/// A line of the embedded parameters; empty without them.
		/// </summary>
		internal static string ReadParameter(int aiLine)
		{
			string lsLine = "";
			Stream loStream = ResourceLoader.GetFileStream(m_sParameters, false);
			if (loStream != null)
			{
				StreamReader loReader = new StreamReader(loStream);
				for (int i = 0; i <= aiLine; i++)
				{
					lsLine = loReader.ReadLine();
				}
				loStream.Close();
			}
			return lsLine;
		}
	}
}
