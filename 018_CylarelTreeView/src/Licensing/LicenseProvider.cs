using System;
using System.ComponentModel;
using System.Reflection;

namespace Cylarel.TreeView.Licensing
{
	/// <summary>
	/// Cylarel.Licensing's LicenseProvider for the tree-view controls: it hands a control's keys on
	/// to it and builds this library's License. It refuses as that provider does.
	/// </summary>
	public class LicenseProvider : Cylarel.Licensing.LicenseProvider
	{
		public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			ILicenseKeyProvider loKeyProvider = instance as ILicenseKeyProvider;
			return base.GetLicense(context, type, loKeyProvider == null ? instance : new KeyProvider(loKeyProvider), allowExceptions);
		}

		protected override Cylarel.Licensing.License CreateLicense(LicenseContext context, Type type, Cylarel.Licensing.ILicenseKeyProvider keyProvider)
		{
			return new License(context, type, keyProvider);
		}

		/// <summary>
		/// A control's ten keys as Cylarel.Licensing's key provider. The five keys that provider
		/// adds take the values the licensing programs give them: no embedded license assembly,
		/// the user's protected storage, the default container, the license loaded when it is
		/// built, at most 20 containers.
		/// </summary>
		private class KeyProvider : Cylarel.Licensing.ILicenseKeyProvider
		{
			private ILicenseKeyProvider m_KeyProvider;

			public KeyProvider(ILicenseKeyProvider aoKeyProvider)
			{
				m_KeyProvider = aoKeyProvider;
			}

			public string LicenseParameters { get { return m_KeyProvider.LicenseParameters; } }
			public string LicenseKey { get { return m_KeyProvider.LicenseKey; } }
			public string LicenseFileName { get { return m_KeyProvider.LicenseFileName; } }
			public bool BypassExpirationCheck { get { return m_KeyProvider.BypassExpirationCheck; } }
			public bool UseMachineKeyStore { get { return m_KeyProvider.UseMachineKeyStore; } }
			public bool EmbeddedOnly { get { return m_KeyProvider.EmbeddedOnly; } }
			public bool BypassSignatureForEmbedded { get { return m_KeyProvider.BypassSignatureForEmbedded; } }
			public int ServiceIndex { get { return m_KeyProvider.ServiceIndex; } }
			public int ProtectedStorage { get { return m_KeyProvider.ProtectedStorage; } }
			public Assembly EmbeddedLicenseAssembly { get { return null; } }
			public bool UseMachineProtectedStorage { get { return false; } }
			public string BaseContainerName { get { return string.Empty; } }
			public bool DoLoadLicense { get { return true; } }
			public int MaxContainersNumber { get { return 20; } }
		}
	}
}
