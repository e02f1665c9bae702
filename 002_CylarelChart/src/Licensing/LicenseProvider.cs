/*
 * Supplies component licenses by building a License from any instance that implements
 * ILicenseKeyProvider, handing it the licensing context and type. Parameters is a read-only holder
 * for three strings set in its constructor. A null context, an instance that is not a key
 * provider, or a failing License constructor yields null, or a LicenseException when the caller
 * allows exceptions.
 */
using System;
using System.ComponentModel;
using Cylarel.Chart.Resources;

namespace Cylarel.Chart.Licensing
{
	public class LicenseProvider :System.ComponentModel.LicenseProvider
	{
		public class Parameters
		{
			private string m_sCryptoParams;
			private string m_sCryptoKey;
			private string m_sStorageName;
			
			public Parameters(string asCryptoParams, string asCryptoKey, string asStorageName)
			{
				m_sCryptoParams = asCryptoParams;
				m_sCryptoKey = asCryptoKey;
				m_sStorageName = asStorageName;
			}

			public string CryptoParams
			{
				get
				{
					return m_sCryptoParams;
				}
			}

			public string CryptoKey
			{
				get
				{
					return m_sCryptoKey;
				}
			}

			public string StorageName
			{
				get
				{
					return m_sStorageName;
				}
			}
		}

		public LicenseProvider()
		{
		}

		public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			License loLicense = null;

			// All three checks must pass before a License is built; otherwise loLicense stays null
			// and falls through to the check below.
			if (context != null && instance != null && instance is ILicenseKeyProvider)
			{
				try
				{
					ILicenseKeyProvider loKeyProvider = (ILicenseKeyProvider)instance;
					loLicense = new License(context, type, loKeyProvider);
				}
				catch (Exception e)
				{
					if (allowExceptions)
					{
						throw new LicenseException(type, instance, e.Message, e);
					}

					loLicense = null;
				}
			}

			// The skipped checks and the caught failure both end here as null, so one check covers
			// every way of getting no license.
			if (loLicense == null)
			{
				if (allowExceptions)
				{
					throw new LicenseException(type, instance, "Your license is invalid");
				}
			}

			return loLicense;
		}
	}
}
