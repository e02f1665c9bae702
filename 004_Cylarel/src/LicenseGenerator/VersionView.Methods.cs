/*
 * Loads a crypto implementation at runtime and forwards every operation to it. Prepare reads the
 * CryptoHelper.txt resource, passes its text with the license's CryptoParams and CryptoKey custom
 * values to License.LoadEncryptedAssembly, and creates the _CryptoHelper type from the returned
 * assembly as the shared ICryptoHelper. Each other static method hands its arguments straight to
 * that instance, so Prepare must have succeeded first. If it has not, the field is still null and
 * every call throws NullReferenceException.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Cylarel.Licensing;

namespace Cylarel.LicenseGenerator
{
	internal class CryptoHelper
	{
		/// <summary>
		/// Shared instance set only by Prepare; null until then, and every forwarding method
		/// dereferences it.
		/// </summary>
		private static  ICryptoHelper m_oHelper;
		#region Privates
		/// <summary>
		/// Private constructor, so the class is used only through its static members.
		/// </summary>
		private CryptoHelper()
		{
		}
		#endregion


		#region Internals
		internal static void Prepare(License aoLicense)
		{
			string cryptoHelperContents = "";
			Stream oStream = null;

			oStream = ResourceLoader.GetFileStream("CryptoHelper.txt");
			
			// When the resource is absent nothing is loaded and m_oHelper keeps its earlier value,
			// which is null on a first call.
			if (oStream != null)
			{
				StreamReader oReader = new StreamReader(oStream);
				cryptoHelperContents = oReader.ReadToEnd();
				oStream.Close();
				// Makes the executable's folder the process working directory, which changes how
				// any relative path resolves from here on for the whole process.
				System.Environment.CurrentDirectory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				
				// Passes the resource text, both license custom values, the language name "C#" and
				// a fixed list of referenced files, and gets back a loaded Assembly.
				System.Reflection.Assembly oAssembly = aoLicense.LoadEncryptedAssembly(cryptoHelperContents,
																						aoLicense.GetCustomValue("CryptoParams"), 
																						aoLicense.GetCustomValue("CryptoKey"),
																						"C#",
																						new string[] {"System.dll",
																						"System.Drawing.dll",
																						"System.Security.dll",
																						"System.Windows.Forms.dll",
																						"System.Xml.dll",
																						"Cylarel.LicenseGenerator.exe",
																						"Cylarel.Licensing.dll"});

				// If the assembly lacks this exact type name, GetType returns null and
				// CreateInstance throws; the cast throws unless the type implements ICryptoHelper.
				Type itype = oAssembly.GetType("Cylarel.LicenseGenerator._CryptoHelper");
				m_oHelper = (ICryptoHelper)Activator.CreateInstance(itype);	
			}

		}


		internal static void LoadRSAFromXml(XmlElement axRSAData, XmlElement axRSAKeyValue, string asRSAPrefix)
		{
			m_oHelper.LoadRSAFromXml(axRSAData, axRSAKeyValue, asRSAPrefix);
		}
		
		internal static void LoadRSAFromString(XmlElement axRSAData, string asRSAKeyValue, string asRSAPrefix)
		{
			m_oHelper.LoadRSAFromString(axRSAData, asRSAKeyValue, asRSAPrefix);
		}

		internal static XmlElement RSAToXmlKey(XmlElement axRSASource, string asRSAPrefix)
		{
			return m_oHelper.RSAToXmlKey(axRSASource, asRSAPrefix);
		}
		
		internal static XmlElement RSAToXmlKey(XmlElement axRSASource, string asRSAPrefix, ArrayList aoToInclude)
		{
			return m_oHelper.RSAToXmlKey(axRSASource, asRSAPrefix, aoToInclude);
		}

		internal static string Compose(string asToCompose)
		{
			return m_oHelper.Compose(asToCompose);
		}
		
		internal static string DeCompose(string asToDeCompose)
		{
			return m_oHelper.DeCompose(asToDeCompose);
		}

		internal static bool CheckLimits(XmlElement axWhereSearch, XmlElement axProspective, License aoLicense)
		{
			return m_oHelper.CheckLimits(axWhereSearch, axProspective, aoLicense);
		}
		
		internal static RC2CryptoServiceProvider GetRC2Service(string asCryptoParams, string asCryptoKey)
		{
			return m_oHelper.GetRC2Service(asCryptoParams, asCryptoKey);
		}
		
		internal static byte[] EncodeArray(byte[] abaToEncode, ICryptoTransform aoEncryptor)
		{
			return m_oHelper.EncodeArray(abaToEncode, aoEncryptor);
		}
		
		internal static string GenerateUnlockKey(RC2CryptoServiceProvider aoRC2Service, byte[] abaVersionHash)
		{
			return m_oHelper.GenerateUnlockKey(aoRC2Service, abaVersionHash);
		}

		internal static XmlElement SignLicense(XmlDocument axmlLicenseDoc, XmlElement axCryptoSource, string asPrefix)
		{
			return m_oHelper.SignLicense(axmlLicenseDoc, axCryptoSource, asPrefix);
		}

		internal static string GenerateCryptoKey(RSACryptoServiceProvider aoRSA)
		{
			return m_oHelper.GenerateCryptoKey(aoRSA);
		}
		
		/// <summary>
		/// Returns one registry key and also sets aoSearchKey through the out parameter; both come
		/// from the helper.
		/// </summary>
		internal static RegistryKey CheckLicenseInRegistry(string lsProductID, out RegistryKey aoSearchKey)
		{
			return m_oHelper.CheckLicenseInRegistry(lsProductID, out aoSearchKey);
		}
		#endregion
	}
}
