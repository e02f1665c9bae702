/*
 * Base view bound to one XML element and the tree node that shows it: InitiateView stores both and
 * enables the context menu, while the image members report no images (a null list and index -1)
 * and the expand and collapse hooks do nothing until a subclass overrides them.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.TreeView
{
	public class TreeDataViewBase : DataViewBase, IXmlTreeDataView
	{
		protected TreeNode moTreeNode;
		private System.ComponentModel.Container components = null;
		protected bool           m_bInitMode = false;

		public TreeDataViewBase()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Drops the reference to the tree node so the disposed view no longer holds it.
				this.moTreeNode  = null;

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.AutoScroll = true;
			this.Name = "ViewBase";

		}

		#region Implementation of IXmlTreeView
		public virtual ArrayList ViewImages
		{
			get {return null;}
		}

		/// <summary>
		/// Each image index defaults to -1 here; subclasses override these properties to give their
		/// own values.
		/// </summary>
		public virtual int UnselectedImageIndex
		{
			get {return -1;}
		}

		public virtual int SelectedImageIndex
		{
			get {return -1;}
		}

		public virtual int ExpandedUnselectedImageIndex
		{
			get {return -1;}
		}

		public virtual int ExpandedSelectedImageIndex
		{
			get {return -1;}
		}

		public virtual void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			mxViewData	  = axElement;
			moTreeNode  = aoTreeNode;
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
		#endregion
	}
}
