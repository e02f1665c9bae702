/*
 * Extends the data view contract for tree-hosted views: each supplies its images and four image
 * indices for selected and expanded states, is initiated with its tree node, and receives expand
 * and collapse notifications.
 */
using System.Windows.Forms;
using System.Collections;
using System.Xml;

namespace Cylarel.TreeView
{
	/// <summary>
	/// Summary description for IXmlTreeDataView.
	/// </summary>
	public interface IXmlTreeDataView : IXmlDataView
	{
		ArrayList ViewImages {get;}
		int UnselectedImageIndex {get;}
		int SelectedImageIndex {get;}
		int ExpandedUnselectedImageIndex {get;}
		int ExpandedSelectedImageIndex {get;}
		void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh);
		void AfterExpand();
		void BeforeExpand(TreeViewCancelEventArgs e);
		void AfterCollapse();
		void BeforeCollapse(TreeViewCancelEventArgs e);
	}
}
