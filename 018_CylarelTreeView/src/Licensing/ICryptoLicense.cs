/*
 * Declares a license object that decrypts strings or streams and loads assemblies from encrypted
 * source. Each of these calls takes separate parameter and key strings. The object also reports
 * license state such as evaluation, expiration and validity.
 */
using System.Reflection;
using System.Web.UI;
using System.IO;

namespace Cylarel.TreeView.Licensing
{
	public interface ICryptoLicense 
	{
		string Decrypt(string asEncrypted, string asCryptoParams, string asCryptoKey);
		string Decrypt(Stream aoEncrypted, string asCryptoParams, string asCryptoKey);
		/// <summary>
		/// Takes encrypted code together with a language name and the list of referenced
		/// assemblies, and returns the loaded Assembly.
		/// </summary>
		Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoParams, string asCryptoKey, string asLanguage, string[] asaReferencedAssemblies);
		void Dispose();

        string LicenseKey { get; }
        Page WebPage { get; set; }
        Assembly CallingAssembly { get;  set ; }
        Assembly LicensedAssembly { get; set; }
        string LicenseName { get;  set ; }
		string UnlockKey {get; set;}
        bool IsEvaluation { get; }
        bool IsExtension { get; }
        bool WriteKey { get; }
        bool IsFirstTime { get; }
        bool HasExpiration { get; }
        bool IsExpired { get; }
        bool IsUnlockKeyMode { get; }


        /// <summary>
        /// Custom values are read and written by name as plain strings.
        /// </summary>
        string GetCustomValue(string asValueName);
        void SetCustomValue(string asName, string asValue);
        bool IsValid { get; }
    }
}
