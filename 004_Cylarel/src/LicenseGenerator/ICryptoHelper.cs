using System.Collections;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Win32;
using Cylarel.Licensing;

namespace Cylarel.LicenseGenerator
{
	/// <summary>
	/// The crypto helper that CryptoHelper forwards to. Its implementation, _CryptoHelper, is
	/// compiled at run time from the encrypted resource CryptoHelper.txt with the license's
	/// CryptoParams and CryptoKey, so it is public for that code to implement it.
	/// </summary>
	public interface ICryptoHelper
	{
		void LoadRSAFromXml(XmlElement axRSAData, XmlElement axRSAKeyValue, string asRSAPrefix);
		void LoadRSAFromString(XmlElement axRSAData, string asRSAKeyValue, string asRSAPrefix);
		XmlElement RSAToXmlKey(XmlElement axRSASource, string asRSAPrefix);
		XmlElement RSAToXmlKey(XmlElement axRSASource, string asRSAPrefix, ArrayList aoToInclude);
		string Compose(string asToCompose);
		string DeCompose(string asToDeCompose);
		bool CheckLimits(XmlElement axWhereSearch, XmlElement axProspective, License aoLicense);
		RC2CryptoServiceProvider GetRC2Service(string asCryptoParams, string asCryptoKey);
		byte[] EncodeArray(byte[] abaToEncode, ICryptoTransform aoEncryptor);
		string GenerateUnlockKey(RC2CryptoServiceProvider aoRC2Service, byte[] abaVersionHash);
		XmlElement SignLicense(XmlDocument axmlLicenseDoc, XmlElement axCryptoSource, string asPrefix);
		string GenerateCryptoKey(RSACryptoServiceProvider aoRSA);
		RegistryKey CheckLicenseInRegistry(string lsProductID, out RegistryKey aoSearchKey);
	}
}
