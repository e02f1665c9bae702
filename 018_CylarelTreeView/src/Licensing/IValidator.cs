/*
 * Describes a validator that builds a SymmetricAlgorithm from a key string, decrypts strings and
 * streams, and loads assemblies from encrypted code or files. It also exposes license state, such
 * as validity, product ID, system info, unlock and activation keys, and the license XmlDocument.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Web;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Cylarel.TreeView.Licensing
{
    /// <summary>
    /// Names the association modes of the Network Time Protocol, plus Unknown.
    /// </summary>
    public enum NtpMode
    {
        SymmetricActive,
        SymmetricPassive,
        Client,
        Server,
        Broadcast,
        Unknown
    }

	public interface IValidator 
	{
		SymmetricAlgorithm GetSymmetricAlgorithm(string asCryptoKey);
		bool IsValid { get; }
        string ProductID { get; }
        string SystemInfo { get; }
        HttpServerUtility HttpServer { get; set; }
        Assembly CallingAssembly { get; set; }
        Assembly LicensedAssembly { get; set; }
        Dictionary<String, Attribute> Attributes { get; set; }
        string UnlockKey {get; set;}
        string ActivationKey { get; set; }
        bool DoWriteLicense { get; set; }
        XmlDocument LicenseDoc { get; set; }
        string IllegalValidator { get; }
        string UserData { get; }

        /// <summary>
        /// Redeclares GetHashCode, Equals and ToString in the interface; every implementing class
        /// already satisfies these through System.Object.
        /// </summary>
        int GetHashCode();
        bool Equals(object obj);
        string ToString();
        string DeCompose(string lsCryptoKey);
        string Decrypt(string asEncrypted, string asCryptoKey);
        string Decrypt(Stream aoEncrypted, string asCryptoKey);
        Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoKey, string asLanguage, string[] asaReferencedAssemblies);
        /// <summary>
        /// Besides the CryptoStream, the out parameter returns the underlying input stream opened
        /// for the named file.
        /// </summary>
        CryptoStream GetCryptoStreamForRead(string asFileName, string asCryptoKey, out Stream aoInputStream);
        Assembly LoadEncryptedAssembly(string asFileName, string asCryptoKey);

    }
}
