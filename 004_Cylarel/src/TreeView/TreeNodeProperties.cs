using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.TreeView
{
	/// <summary>
	/// Contract a tree host uses to get images for a node's view, set the view up and notify it of
	/// expand and collapse.
	/// </summary>
	public interface IXmlTreeDataView : IXmlDataView
	{
		ArrayList ViewImages {get;}
		int UnselectedImageIndex {get;}
		int SelectedImageIndex {get;}
		int ExpandedUnselectedImageIndex {get;}
		int ExpandedSelectedImageIndex {get;}
		void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool bFromRefresh);

		/// <summary>Called when the view is expanded</summary>
		/// <remarks>At the point the event is raised, view nodes are already populated</remarks>
		void AfterExpand();
		/// <summary>Called before node is expanded</summary>
		/// <remarks>At the point the event is raised, view nodes are still not populated - this
		/// event allows to do modifications to the structures before/while the loading of the
		/// nodes occur
		/// </remarks>
		void BeforeExpand(TreeViewCancelEventArgs e);
		/// <summary>Called when the view is collapsed</summary>
		void AfterCollapse();
		/// <summary>Called when the view is about to collapse</summary>
		void BeforeCollapse(TreeViewCancelEventArgs e);
	}

	/// <summary>Encapsule the properties of a tree node in the tree.</summary>
	public class TreeNodeProperties
	{
		/// <summary>
		/// Shared instance with no definition, no view and an image shift of -1. Because it is a
		/// public mutable static, a change to its properties affects every user of Empty.
		/// </summary>
		public static TreeNodeProperties Empty = new TreeNodeProperties(null, null, -1);

		private XmlElement mxTreeNodeDefinition;
		private IXmlTreeDataView moView;
		/// <summary>
		/// Offset stored with the node's properties alongside its view. A value of -1 is used by
		/// Empty.
		/// </summary>
		private int m_iImagesShift = 0;

		public TreeNodeProperties(XmlElement axTreeNodeDefinition, IXmlTreeDataView aoView, int aiImageShift)
		{
			mxTreeNodeDefinition = axTreeNodeDefinition;
			moView = aoView;
			m_iImagesShift = aiImageShift;
		}

		public IXmlTreeDataView View
		{
			get { return (moView); }
			set { moView = value; }
		}

		public XmlElement TreeNodeDefinition
		{
			get { return (mxTreeNodeDefinition); }
			set { mxTreeNodeDefinition = value; }
		}

		public int ImageShift
		{
			get {return m_iImagesShift;}
			set {m_iImagesShift = value;}
		}
	}
}
