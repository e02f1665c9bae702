using System.Web.UI;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Implement me in a class that you whish to obtain the license keys from. using this interface will enable you to override the default behavior of trial for KeyGen sample.
    /// </summary>
    public interface ILicenseKeyProvider
    {
        /// <summary>
        /// The logic for obtaining the license key.
        /// </summary>
        string LicenseKey { get;}

        /// <summary>
        /// The logic for obtaining the license's file name.
        /// </summary>
        string LicenseFileName { get;}

        /// <summary>
        /// The web page that holds the Licensed Component.
        /// </summary>
        Page WebPage { get;set; }
    }
}
