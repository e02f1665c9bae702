using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Collections;

namespace Cylarel.Chart.TreeView
{
	/// <summary>
	/// Base panel for a node of the settings tree; it keeps the XML element it edits and the tree
	/// node it is shown under.
	/// </summary>
	public class TreeDataViewBase : DataViewBase, IXmlTreeDataView
	{		
		protected System.Windows.Forms.TreeNode moTreeNode;

		private System.ComponentModel.Container components = null;
		protected bool m_bInitMode = false;
	
		public TreeDataViewBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewBase
			// 
			this.AutoScroll = true;
			this.Name = "ViewBase";

		}
		#endregion

		public virtual ArrayList ViewImages
		{
			get { return null; }
		}

		public TreeNode ViewNode
		{
			get { return moTreeNode; } 
		}

		/// <summary>
		/// -1 in these image index properties means the view supplies no image of its own.
		/// </summary>
		public virtual int UnselectedImageIndex
		{
			get { return -1; }
		}
		public virtual int SelectedImageIndex
		{
			get { return -1; }
		}
		public virtual int ExpandedUnselectedImageIndex
		{
			get { return -1; }
		}
		public virtual int ExpandedSelectedImageIndex
		{
			get { return -1; }
		}


		/// <summary>
		/// The element and node are stored before EnableContextMenu runs, because overrides read
		/// mxViewData to decide which menu items to enable.
		/// </summary>
		public virtual void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			mxViewData = axElement;
			moTreeNode = aoTreeNode;
			
			EnableContextMenu();
		}

		public virtual void AfterExpand()
		{
		}

		public virtual void BeforeExpand(TreeViewCancelEventArgs e)
		{
		}

		public virtual void AfterCollapse()
		{
		}
		public virtual void BeforeCollapse(TreeViewCancelEventArgs e)
		{
		}
	}
}
