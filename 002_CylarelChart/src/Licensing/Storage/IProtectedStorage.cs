using System.Xml;

namespace Cylarel.Chart.Licensing.Storage
{
	/// <summary>
	/// Provides the interface to a license key storage.
	/// </summary>
	public interface IProtectedStorage
	{
		/// <summary>
		/// Reads the stored license key.
		/// </summary>
		/// <returns></returns>
		XmlDocument Read();
		/// <summary>
		/// Write the license key to the license key storage.
		/// </summary>
		/// <param name="axmlLicenseDoc">License key.</param>
		void Write(XmlDocument axmlLicenseDoc);
		/// <summary>
		/// Disposes the object.
		/// </summary>
		void Dispose();
	}
}
