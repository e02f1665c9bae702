namespace Cylarel.Chart.TreeView {
	using System.Windows.Forms;
	using System.Xml;
	/// <summary>
	/// Summary description for XmlTreeNodeProperties.
	/// </summary>
	/// <remarks>Class contains representation of a particular tree's node data and node associated view class instance</remarks>
	public class XmlTreeNodeProperties : TreeNodeProperties {
		/// <summary>
		/// The element this node shows. ReplaceViewElement can reassign it after construction.
		/// </summary>
		private XmlElement treeNodeData;

		/// <summary>Constructor</summary>
		/// <param name="_treeNodeData">Node data xml element</param>
		/// <param name="_treeNodeInfo">Holder node information xml element</param>
		/// <param name="_view">View object</param>
		/// <param name="_imageShift">Image index shif for this node (node adds imagelist of some dialect to existing imagelist of the tree and it receives image shift index)</param>
		public XmlTreeNodeProperties(XmlElement _treeNodeData, XmlElement _treeNodeInfo, IXmlTreeDataView _view, int _imageShift) : base(_treeNodeInfo, _view, _imageShift) {
			// A shift of -1 means no images were added for this node.
			this.treeNodeData = _treeNodeData;
		}
		/// <summary>Xml node associated with the holder TreeNode</summary>
		public XmlElement TreeNodeData {
			get {
				return this.treeNodeData;
			}
			set {
				this.treeNodeData = value;
			}
		}
	}
}
