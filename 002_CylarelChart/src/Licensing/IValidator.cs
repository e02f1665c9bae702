using System;
using System.Collections.Generic;

using System.Security;
using System.Security.Policy;
using System.Security.Cryptography;

using System.Reflection;
using System.Xml;
using System.IO;
using System.Web;

namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// Interface for streamline provision of the crypto license text parsing, encoding and decoding.
	/// </summary>
	public interface IValidator
	{
		/// <summary>
		/// Gets a symmetric algarithm for.
		/// </summary>
		/// <param name="asCryptoKey">Get symmetric algorithm using this key.</param>
		/// <returns>Symmetric algorithm.</returns>
		SymmetricAlgorithm GetSymmetricAlgorithm(string asCryptoKey);

		/// <summary>
		/// Gets if the license is valid.
		/// </summary>
		bool IsValid{get;}
		/// <summary>
		/// Gets the product ID identifying profuct and vendor of the current license.
		/// </summary>
		string ProductID{get;}
		/// <summary>
		/// Provides a system information string for accessing error logs in technical support.
		/// </summary>
		string SystemInfo{get;}

		/// <summary>
		/// The HTTP server utility object that may be used during encryption/decrypotion .
		/// </summary>
		HttpServerUtility HttpServer{get; set;}
		/// <summary>
		/// The assembly whose code is being evaluated.
		/// </summary>
		Assembly CallingAssembly{get; set;}
		/// <summary>
		/// The assembly holding the license
		/// </summary>
		Assembly LicensedAssembly{get; set;}

		/// <summary>
		/// The license attributes
		/// </summary>
		Dictionary<string, Attribute> Attributes{get; set;}

		/// <summary>
		/// For internal use only.
		/// </summary>
		string UnlockKey{get;set;}
		/// <summary>
		/// For internal use only.
		/// </summary>
		string ActivationKey{get;set;}
		/// <summary>
		/// For internal use only.
		/// </summary>
		bool DoWriteLicense{get;set;}
		/// <summary>
		/// For internal use only.
		/// </summary>
		XmlDocument LicenseDoc{get;set;}

		/// <summary>
		/// Provides a string that is used to warn if any setter or getter property is missing.
		/// </summary>
		string IllegalValidator{get;}
		/// <summary>
		/// The license user.
		/// </summary>
		string UserData{get;}

		/// <summary>
		/// Hash function.
		/// </summary>
		/// <returns>Int with hash code.</returns>
		new int GetHashCode();

		/// <summary>
		/// Determines wether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True or false, reflecting the two objects equality</returns>
		new bool Equals(object obj);

		/// <summary>
		/// Provides a string representing the license
		/// </summary>
		/// <returns>The license key</returns>
		new string ToString();

		/// <summary>
		/// Parses a crypto license text into elements and return a new one composed with new crypto key
		/// </summary>
		/// <param name="lsCryptoKey">The new cryptographic key</param>
		/// <returns></returns>
		string DeCompose(string lsCryptoKey);

		/// <summary>
		/// Decrypts a string using the validator's algorithm
		/// </summary>
		/// <param name="asEncrypted">Encrypted string</param>
		/// <param name="asCryptoKey">Crypto key</param>
		/// <returns></returns>
		string Decrypt(string asEncrypted, string asCryptoKey);
		/// <summary>
		/// Decrypts a string using the validator's algorithm
		/// </summary>
		/// <param name="aoEncrypted">Encrypted string</param>
		/// <param name="asCryptoKey">Crypto key</param>
		/// <returns></returns>
		string Decrypt(Stream aoEncrypted, string asCryptoKey);

		/// <summary>
		/// Loads and returns an assembly containing encrypted code
		/// </summary>
		/// <param name="asEncryptedCode">The code to load</param>
		/// <param name="asCryptoKey">Crypto key</param>
		/// <param name="asLanguage">Specifies which programming language was used to create code</param>
		/// <param name="asaReferencedAssemblies">The assemblies that the encrypted code refers to</param>
		/// <returns>An Assembly</returns>
		Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoKey, string asLanguage, string[] asaReferencedAssemblies);

		/// <summary>
		/// Retrieves a CryptoStream for reading encrypted files
		/// </summary>
		/// <param name="asFileName">Encrypted file name</param>
		/// <param name="asCryptoKey">Crypto key</param>
		/// <param name="aoInputStream"> Returns the input stream</param>
		/// <returns>Returns a CryptoStrem</returns>
		CryptoStream GetCryptoStreamForRead(string asFileName, string asCryptoKey, out Stream aoInputStream);

		/// <summary>
		/// Loads and returns an assembly containing encrypted from a file
		/// </summary>
		/// <param name="asFileName">The file to load</param>
		/// <param name="asCryptoKey">Crypto key</param>
		/// <returns>An Assembly</returns>
		Assembly LoadEncryptedAssembly(string asFileName, string asCryptoKey);
	}
}
