/*
 * Supplies license-check settings: parameters, key and file name, an assignable HttpServerUtility,
 * flags for bypasses and machine key store use, and two integer selectors.
 */
using System.Web;

namespace Cylarel.TreeView.Licensing
{
	public interface ILicenseKeyProvider
	{
        string LicenseParameters { get; }
        string LicenseKey { get; }
        string LicenseFileName { get; }
        HttpServerUtility HttpServer { get;  set ; }
        bool BypassExpirationCheck { get; }        
		bool UseMachineKeyStore { get; }
        bool EmbeddedOnly { get; }
        bool BypassSignatureForEmbedded { get; }

        int ServiceIndex { get; }
        int ProtectedStorage { get; }
	}
}
