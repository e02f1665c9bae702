using System.Reflection;
using System.IO;
using System.Security.Cryptography;

using System.Web.UI;

namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// An interface to a crypto licensed class.
	/// </summary>
	public interface ICryptoLicense
	{
		/// <summary>
		/// Decrypts a string.
		/// </summary>
		/// <param name="asEncrypted">The string to decrypt.</param>
		/// <param name="asCryptoParams">Any additional cryptographic parameters passed.</param>
		/// <param name="asCryptoKey">Use this key for decryption.</param>
		/// <returns>The decrypted version of asEncrypted.</returns>
		string Decrypt(string asEncrypted, string asCryptoParams, string asCryptoKey);
		/// <summary>
		/// Decrypts a stream.
		/// </summary>
		/// <param name="aoEncrypted">The stream to decrypt.</param>
		/// <param name="asCryptoParams">Any additional cryptographic parameters passed.</param>
		/// <param name="asCryptoKey">Use this key for decryption.</param>
		/// <returns>The decrypted version of aoEncrypted.</returns>
		string Decrypt(Stream aoEncrypted, string asCryptoParams, string asCryptoKey);

		/// <summary>
		/// Loads an encrypted assembly into an Assembly instance.
		/// </summary>
		/// <param name="asEncryptedCode">The encrypted code.</param>
		/// <param name="asCryptoParams">Any additional cryptographic parameters passed.</param>
		/// <param name="asCryptoKey">Use this key for decryption.</param>
		/// <param name="asLanguage">Specifies which programming language was used to create code.</param>
		/// <param name="asaReferencedAssemblies">The assemblies that the encrypted code refers to.</param>
		/// <returns>The decrypted assembly.</returns>
		Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoParams, string asCryptoKey, string asLanguage, string[] asaReferencedAssemblies);

		/// <summary>
		/// Disposes the license object.
		/// </summary>
		void Dispose();

		/// <summary>
		/// Gets the key which is used to create the license.
		/// </summary>
		string LicenseKey{get;}

		/// <summary>
		/// The Page instance if the licensed item is a web control.
		/// </summary>
		Page WebPage{get; set;}
		/// <summary>
		/// The assmembly that holds the license.
		/// </summary>
		Assembly CallingAssembly{get; set;}
		/// <summary>
		/// The asssmenly that is used for licensing.
		/// </summary>
		Assembly LicensedAssembly{get; set;}

		/// <summary>
		/// License name.
		/// </summary>
		string LicenseName{get; set;}
		/// <summary>
		/// For unlock key mode this field holds the unlock key code.
		/// </summary>
		string UnlockKey{get; set;}

		/// <summary>
		/// Gets if the license is an evaluation (trial) license.
		/// </summary>
		bool IsEvaluation{get;}
		/// <summary>
		/// Gets if the license is an extension license, i.e. if it is added to an already existing one.
		/// </summary>
		bool IsExtension{get;}
		/// <summary>
		/// Gets if the license key is to be written.
		/// </summary>
		bool WriteKey{get;}
		/// <summary>
		/// Gets if this license has been created for the first time.
		/// </summary>
		bool IsFirstTime{get;}
		/// <summary>
		/// Gets if the license has an expiration date.
		/// </summary>
		bool HasExpiration{get;}
		/// <summary>
		/// Gets if the license is expired.
		/// </summary>
		bool IsExpired{get;}
		/// <summary>
		/// Gets if the license is in unlock key mode.
		/// </summary>
		bool IsUnlockKeyMode{get;}

		/// <summary>
		/// Gets the value of a custom property of the license.
		/// </summary>
		/// <param name="asValueName">The unique name of the property.</param>
		/// <returns></returns>
		string GetCustomValue(string asValueName);
		/// <summary>
		/// Sets the value of a custom property of the license.
		/// </summary>
		/// <param name="asName">The unique name of the property.</param>
		/// <param name="asValue">The value of the property.</param>
		void SetCustomValue(string asName, string asValue);
		/// <summary>
		/// Gets if the license is valid.
		/// </summary>
		bool IsValid{get;}
	}
}
