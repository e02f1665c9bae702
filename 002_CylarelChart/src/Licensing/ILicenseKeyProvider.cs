using System.Reflection;

using System.Security;
using System.Security.Policy;
using System.Web;

namespace Cylarel.Chart.Licensing
{
	/// <summary>
	/// Describes all the members of a license key provider class.
	/// </summary>
	public interface ILicenseKeyProvider
	{
		/// <summary>
		/// Gets the license parameters.
		/// </summary>
		string LicenseParameters{get;}
		/// <summary>
		/// Gets the license key.
		/// </summary>
		string LicenseKey{get;}
		/// <summary>
		/// Gets the license file name.
		/// </summary>
		string LicenseFileName{get;}
		/// <summary>
		/// Gets or sets the http server utility object.
		/// </summary>
		HttpServerUtility HttpServer{get; set;}
		/// <summary>
		/// Gets if the expiration check is bypassed.
		/// </summary>
		bool BypassExpirationCheck{get;}
		/// <summary>
		/// Gets if the machine key store is to be used to store license key.
		/// </summary>
		bool UseMachineKeyStore{get;}
		/// <summary>
		/// Gets if the assembly-embedded licensing is used.
		/// </summary>
		bool EmbeddedOnly{get;}
		/// <summary>
		/// Gets if the signature is bypassed for an assembly-embedded license.
		/// </summary>
		bool BypassSignatureForEmbedded{get;}
		/// <summary>
		/// Gets the index of services used.
		/// </summary>
		int ServiceIndex{get;}
		/// <summary>
		/// Gets the index of protected storages used.
		/// </summary>
		int ProtectedStorage{get;}
		/// <summary>
		/// Returns the assembly that holds the embedded license.
		/// </summary>
		Assembly EmbeddedLicenseAssembly{get;}
		/// <summary>
		/// Gets if the machine protected storage is to be used to store license key.
		/// </summary>
		bool UseMachineProtectedStorage{get;}
	}
}
