/*
 * Joins the XML view and tree view contracts, adding InitiateView and ShowView overloads that take
 * both an XML element and its tree node.
 */
using System.Xml;
using System.Windows.Forms;

namespace Cylarel.TreeView
{
    public interface IXmlTreeDataView : IXmlDataView, IDataView, ITreeDataView
    {
        void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh);
        void ShowView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh);
    }
}
