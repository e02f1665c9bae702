/*
 * Reads and writes a license XmlDocument, and can be disposed.
 */
using System.Xml;

namespace Cylarel.TreeView.Licensing.Storage
{
    interface IProtectedStorage
    {
        XmlDocument Read();
        void Write(XmlDocument axmlLicenseDoc);
        void Dispose();
    }
}
