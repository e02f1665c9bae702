using System.Reflection;

namespace Cylarel.Licensing
{
	/// <summary>
	/// Describes all the members of a license key provider class.
	/// The members are those of the chart's copy (Cylarel.Chart.Licensing) and the three that the
	/// key providers of the licensing programs add. Like the providers that implement it, it has
	/// no HttpServer: the License holds that one.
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
		/// <summary>
		/// Gets the base container name for the license manager.
		/// </summary>
		string BaseContainerName{get;}
		/// <summary>
		/// Gets if the license is loaded when the License is built.
		/// </summary>
		bool DoLoadLicense{get;}
		/// <summary>
		/// Gets the maximum number of containers to search for or create when loading or saving a license.
		/// </summary>
		int MaxContainersNumber{get;}
	}
}
