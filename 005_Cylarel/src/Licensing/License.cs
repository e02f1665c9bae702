using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using Cylarel.Licensing.Validation;

namespace Cylarel.Licensing
{
	/// <summary>
	/// The license of a protected component or program, built by LicenseProvider (through
	/// LicenseManager.Validate) or directly from a key provider.
	/// Every value and check of a license is the licensing engine's: LicensedAssemblyLoader loads
	/// the engine from encrypted resources and ValidationProxy reaches it. The engine and its
	/// resources are not in the repo, so building a License fails and no license is ever valid.
	/// </summary>
	public class License : System.ComponentModel.License
	{
		private ILicenseKeyProvider m_KeyProvider;
		private ValidationProxy m_Proxy;
		private Assembly m_CallingAssembly;
		private HttpServerUtility m_HttpServer;

		/// <summary>
		/// Builds the license of a component for LicenseProvider.
		/// </summary>
		/// <param name="context">The context in which the license is asked for.</param>
		/// <param name="type">The type of the licensed component; its assembly is the licensed one.</param>
		/// <param name="keyProvider">The component, which provides the keys of its license.</param>
		public License(System.ComponentModel.LicenseContext context, Type type, ILicenseKeyProvider keyProvider)
			: this(keyProvider, context.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime ? LicenseUsageMode.Designtime : LicenseUsageMode.Runtime)
		{
			m_Proxy.LicensedAssembly = type.Assembly;
		}

		/// <summary>
		/// Builds the license of a program at run time.
		/// </summary>
		/// <param name="keyProvider">Provides the keys of the license.</param>
		public License(ILicenseKeyProvider keyProvider)
			: this(keyProvider, LicenseUsageMode.Runtime)
		{
		}

		private License(ILicenseKeyProvider keyProvider, LicenseUsageMode usageMode)
		{
			m_KeyProvider = keyProvider;
			if (LicensedAssemblyLoader.LoadedAssembly == null)
				LicensedAssemblyLoader.LoadAssembly();
			m_Proxy = new ValidationProxy(keyProvider, usageMode);
		}

		/// <summary>
		/// Gets the key which is used to create the license.
		/// </summary>
		public override string LicenseKey
		{
			get { return m_KeyProvider.LicenseKey; }
		}

		/// <summary>
		/// Gets the key provider the license was built from.
		/// </summary>
		public ILicenseKeyProvider LicenseKeyProvider
		{
			get { return m_KeyProvider; }
		}

		/// <summary>
		/// The http server utility object, if the licensed item is a web control.
		/// </summary>
		public HttpServerUtility HttpServer
		{
			get { return m_HttpServer; }
			set { m_HttpServer = value; }
		}

		/// <summary>
		/// The assembly that holds the license.
		/// </summary>
		public Assembly CallingAssembly
		{
			get { return m_CallingAssembly; }
			set { SetCallingAssembly(value, null); }
		}

		/// <summary>
		/// The assembly that is used for licensing.
		/// </summary>
		public Assembly LicensedAssembly
		{
			get { return m_Proxy.LicensedAssembly; }
			set { m_Proxy.LicensedAssembly = value; }
		}

		public string ActivationKey
		{
			get { return m_Proxy.ActivationKey; }
			set { m_Proxy.ActivationKey = value; }
		}

		/// <summary>
		/// For unlock key mode this field holds the unlock key code.
		/// </summary>
		public string UnlockKey
		{
			get { return m_Proxy.UnlockKey; }
			set { m_Proxy.UnlockKey = value; }
		}

		public string ProductID
		{
			get { return m_Proxy.ProductID; }
		}

		public string SystemInfo
		{
			get { return m_Proxy.SystemInfo; }
		}

		public string HardwareProfile
		{
			get { return m_Proxy.HardwareProfile; }
		}

		/// <summary>
		/// Gets if the license is valid.
		/// </summary>
		public bool IsValid
		{
			get { return GetLicenseState(false).IsValid; }
		}

		/// <summary>
		/// Gets if the license is an evaluation (trial) license.
		/// </summary>
		public bool IsEvaluation
		{
			get { return GetLicenseState(false).IsEvaluation; }
		}

		/// <summary>
		/// Gets if the license is expired.
		/// </summary>
		public bool IsExpired
		{
			get
			{
				ILicenseState oState = GetLicenseState(false);
				return oState.IsEvaluationExpired || oState.IsSubscriptionExpired;
			}
		}

		/// <summary>
		/// Gets the validator that found the license invalid.
		/// </summary>
		public InvalidValidator IllegalValidator
		{
			get { return GetLicenseState(false).InvalidValidator; }
		}

		/// <summary>
		/// Gets the evaluation time left.
		/// </summary>
		public TimeSpan DaysLeft
		{
			get { return GetLicenseProperties().EvaluationTimeLeft; }
		}

		/// <summary>
		/// Gets the user data the activation key was generated for, or null.
		/// </summary>
		public string UserData
		{
			get
			{
				IUnlockKeyParams oParams = GetLicenseState(false).UnlockKeyParams;
				return oParams == null ? null : oParams.UserData;
			}
		}

		/// <summary>
		/// Sets the assembly that holds the license, with its authentication token.
		/// </summary>
		public void SetCallingAssembly(Assembly assembly, byte[] authenticationToken)
		{
			m_CallingAssembly = assembly;
			m_Proxy.SetCallingAssembly(assembly, authenticationToken);
		}

		/// <summary>
		/// Gets the value of a custom property of the license.
		/// </summary>
		/// <param name="asValueName">The unique name of the property.</param>
		public string GetCustomValue(string asValueName)
		{
			return m_Proxy.GetCustomValue(asValueName);
		}

		/// <summary>
		/// Sets the value of a custom property of the license.
		/// </summary>
		/// <param name="asName">The unique name of the property.</param>
		/// <param name="asValue">The value of the property.</param>
		public void SetCustomValue(string asName, string asValue)
		{
			m_Proxy.SetCustomValue(asName, asValue);
		}

		public void RemoveCustomValue(string asValueName)
		{
			m_Proxy.RemoveCustomValue(asValueName);
		}

		public void ClearUnlockKeys()
		{
			m_Proxy.ClearUnlockKeys();
		}

		public void ForceActivation()
		{
			m_Proxy.ForceActivation();
		}

		public void SwitchToEvaluation(string license, string eula)
		{
			m_Proxy.SwitchToEvaluation(license, eula);
		}

		public ILicenseState GetLicenseState(bool returnStreamInsteadOfException)
		{
			return new Validation.LicenseState(new NativeLicense(m_Proxy.GetLicenseState(returnStreamInsteadOfException)));
		}

		public ILicenseProperties GetLicenseProperties()
		{
			return new LicenseProperties(new NativeLicense(m_Proxy.GetLicenseProperties()));
		}

		public void LoadFromStream(Stream stream, bool verifyState)
		{
			m_Proxy.LoadFromStream(stream, verifyState);
		}

		public void ReloadLicense()
		{
			m_Proxy.ReloadLicense();
		}

		/// <summary>
		/// Loads the license on a thread-pool task.
		/// </summary>
		public Task LoadAsync()
		{
			return Task.Factory.StartNew(() => ReloadLicense());
		}

		public void ReleaseFloatingLicense()
		{
			m_Proxy.ReleaseFloatingLicense();
		}

		/// <summary>
		/// Asks for a floating license through requestLicenseString (FloatingLicenseHelper); a
		/// failure may come back in exception instead of being thrown.
		/// </summary>
		public bool LoadFloatingLicense(Func<bool, bool> requestLicenseString, ValidationParameters validationParameters, bool countSameAddress, out Exception exception)
		{
			return m_Proxy.LoadFloatingLicense(requestLicenseString, validationParameters, countSameAddress, out exception);
		}

		/// <summary>
		/// Reads the floating license parameters that the floating license service returned.
		/// </summary>
		public FloatingLicenseParameters ParseFloatingLicenseParameters(string parameters)
		{
			return FloatingLicenseParameters.ParseEncryptedLicense(parameters, m_KeyProvider, m_Proxy);
		}

		/// <summary>
		/// Validates the product with the activation service, as often as validationParameters
		/// asks; a failure may come back in exception instead of being thrown.
		/// </summary>
		/// <param name="licenseDownload">Asked before validating.</param>
		/// <param name="execHandler">Calls the service's ValidateProduct(product ID, activation key).</param>
		public bool ValidateProductOnline(Func<bool> licenseDownload, Func<string, string, bool> execHandler, ValidationParameters validationParameters, out Exception exception)
		{
			return m_Proxy.ValidateProductOnline(licenseDownload, execHandler, validationParameters, out exception);
		}

		/// <summary>
		/// Decrypts a text, such as an unlock key, with the key of the license.
		/// </summary>
		public string Decrypt(string asEncrypted)
		{
			bool bDecrypted;
			return m_Proxy.Decrypt(asEncrypted, m_KeyProvider.LicenseKey, m_KeyProvider.ServiceIndex, out bDecrypted);
		}

		/// <summary>
		/// Decrypts the customer information stored in the license.
		/// </summary>
		public XmlDocument DecryptCustomerInfo(string asEncrypted)
		{
			bool bDecrypted;
			XmlDocument xmlCustomerInfo = new XmlDocument();
			xmlCustomerInfo.LoadXml(m_Proxy.Decrypt(asEncrypted, m_KeyProvider.LicenseKey, m_KeyProvider.ServiceIndex, out bDecrypted));
			return xmlCustomerInfo;
		}

		/// <summary>
		/// Loads an encrypted assembly into an Assembly instance.
		/// </summary>
		/// <param name="aoEncrypted">The encrypted assembly.</param>
		/// <param name="asCryptoKey">Use this key for decryption.</param>
		/// <param name="aiServiceIndex">The index of the service used for decryption.</param>
		public Assembly LoadEncryptedAssembly(Stream aoEncrypted, string asCryptoKey, int aiServiceIndex)
		{
			return m_Proxy.LoadEncryptedAssembly(aoEncrypted, asCryptoKey, aiServiceIndex);
		}

		/// <summary>
		/// Loads an encrypted assembly with the key provider's service.
		/// </summary>
		public Assembly LoadEncryptedAssembly(Stream aoEncrypted, string asCryptoKey)
		{
			return LoadEncryptedAssembly(aoEncrypted, asCryptoKey, m_KeyProvider.ServiceIndex);
		}

		/// <summary>
		/// Decrypts and compiles encrypted code into an Assembly instance.
		/// </summary>
		/// <param name="asEncryptedCode">The encrypted code.</param>
		/// <param name="asCryptoParams">Any additional cryptographic parameters passed.</param>
		/// <param name="asCryptoKey">Use this key for decryption.</param>
		/// <param name="asLanguage">Specifies which programming language was used to create code ("C#" or a CodeLanguage name).</param>
		/// <param name="asaReferencedAssemblies">The assemblies that the encrypted code refers to.</param>
		/// <returns>The decrypted assembly.</returns>
		public Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoParams, string asCryptoKey, string asLanguage, string[] asaReferencedAssemblies)
		{
			CodeLanguage eLanguage = asLanguage == "C#" ? CodeLanguage.CSharp : (CodeLanguage)Enum.Parse(typeof(CodeLanguage), asLanguage);
			return m_Proxy.LoadEncryptedAssembly(asEncryptedCode, asCryptoKey, m_KeyProvider.ServiceIndex, eLanguage, asCryptoParams, asaReferencedAssemblies);
		}

		/// <summary>
		/// Decrypts and compiles encrypted code that needs no additional cryptographic parameters.
		/// </summary>
		public Assembly LoadEncryptedAssembly(string asEncryptedCode, string asCryptoKey, string asLanguage, params string[] asaReferencedAssemblies)
		{
			return LoadEncryptedAssembly(asEncryptedCode, null, asCryptoKey, asLanguage, asaReferencedAssemblies);
		}

		/// <summary>
		/// Disposes the license object.
		/// </summary>
		public override void Dispose()
		{
			m_Proxy.Dispose();
		}
	}
}
