/*
 * Reads a configuration section and returns its child Format elements as an XmlNodeList for the
 * caller to interpret.
 */
using System.Configuration;
using System.Xml;

namespace Cylarel.LicenseGenerator
{
	public class LicenseFormatSectionHandler : IConfigurationSectionHandler
	{
		public LicenseFormatSectionHandler()
		{
		}
		public object Create(object parent, object configContext, XmlNode section)
		{
			System.Xml.XmlNodeList oFormats = section.SelectNodes("Format");
			return oFormats;
		}
	}
}
