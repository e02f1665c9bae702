using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using Cylarel.Licensing;



namespace Cylarel.TreeView
{
	/// <summary>
	/// Automagically builds the whole tree structure 
	/// from the Structure and TreeData properties
	/// </summary>
	public class XmlTreeView : System.Windows.Forms.TreeView
	{
		private System.ComponentModel.IContainer components;
		private System.Xml.XmlDocument m_xmlTreeStructure;
		private IXmlTreeDataView moCurrentView = null;
		private ToolBar mtbrFormToolbar = null;
		private Panel mpnlViewPanel = null;
		private MainMenu m_mnuFormMenu = null;
		private System.Windows.Forms.TreeNode moCurrentNode;
		private System.Windows.Forms.ImageList ilMain;
		private XmlElement m_xDataRoot = null;
		private Hashtable m_hstMenuItems = new Hashtable();
		private Hashtable m_hstTypes = new Hashtable();
		public XmlTreeView()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();
			ContextMenu = new ContextMenu();
			MouseUp += new System.Windows.Forms.MouseEventHandler(this.XmlTreeView_MouseUp);
			MouseDown += new System.Windows.Forms.MouseEventHandler(this.XmlTreeView_MouseDown);
			BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.XmlTreeView_BeforeExpand);
			AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.XmlTreeView_AfterExpand);
			BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.XmlTreeView_BeforeCollapse);
			AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.XmlTreeView_AfterCollapse);
			BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.XmlTreeView_BeforeSelect);
			AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.XmlTreeView_AfterSelect);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Every node's view is disposed, not just the one shown, because views are created
				// per node when the tree is built.
				foreach (TreeNode loNode in Nodes)
				{
					DisposeView(loNode);
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XmlTreeView));
			this.ImageIndex = 0;
			this.SelectedImageIndex = 0;
		}
		#endregion


		#region Event handlers

		private void XmlTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode oNode = e.Node;
			TreeNodeProperties oTNP = (TreeNodeProperties) oNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					oView.BeforeExpand(e);
				}
			}

		}
		private void XmlTreeView_AfterExpand(object sender, TreeViewEventArgs e)
		{
			TreeNode oNode = e.Node;
			TreeNodeProperties oTNP = (TreeNodeProperties) oNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					oView.AfterExpand();
					// ImageShift moves the view's own image indices to where its images sit in
					// ilMain.
					oNode.ImageIndex = oView.ExpandedUnselectedImageIndex + oTNP.ImageShift;
					oNode.SelectedImageIndex = oView.ExpandedSelectedImageIndex + oTNP.ImageShift;
				}
			}
		}
		private void XmlTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode oNode = e.Node;
			TreeNodeProperties oTNP = (TreeNodeProperties) oNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					oView.BeforeCollapse(e);
				}
			}
		}
		private void XmlTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			TreeNode oNode = e.Node;
			TreeNodeProperties oTNP = (TreeNodeProperties) oNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					oView.AfterCollapse();
					oNode.ImageIndex = oView.UnselectedImageIndex + oTNP.ImageShift;
					oNode.SelectedImageIndex = oView.SelectedImageIndex + oTNP.ImageShift;
				}
			}
		}

		private void XmlTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// While the current view refuses to switch, the selection stays on its node.
			if (moCurrentView != null && !moCurrentView.CanSwitch)
			{
				e.Cancel = true;  //cancel the select
			}
		}

		private void XmlTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (SelectedNode != null)
			{
				// Nodes without a Tag get the shared Empty instance, so ShowView can compare
				// against it instead of handling null.
				if (SelectedNode.Tag == null)
					SelectedNode.Tag = TreeNodeProperties.Empty;
				ContextMenu.MenuItems.Clear();
				TreeNodeProperties oTNP = (TreeNodeProperties) SelectedNode.Tag;
				ShowView(oTNP);
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null && oView.ContextMenu != null)
					ContextMenu.MergeMenu(oView.ContextMenu);
			}
		}

		#endregion

		private void XmlTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (moCurrentView == null || moCurrentView.CanSwitch)
			{
				// A press of either mouse button selects the node under the cursor, so the context
				// menu belongs to that node. It may be null when the press is over empty space.
				SelectedNode = GetNodeAt(PointToClient(Cursor.Position));
			}
		}
		private void XmlTreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (moCurrentView == null || moCurrentView.CanSwitch)
			{ if (SelectedNode != null)
				{
					TreeNodeProperties oTNP = (TreeNodeProperties) SelectedNode.Tag;
				}
			}
		}

		public void Toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (moCurrentView != null)
				moCurrentView.Toolbar_ButtonClick(sender, e);
		}

		private void DisposeCurrentView()
		{
			moCurrentView.DisposeView();
			int liOffset = 0;
			if (mtbrFormToolbar != null && moCurrentView.ToolbarImageList != null)
			{
				ImageList oImages = mtbrFormToolbar.ImageList;
				int liOldCount = oImages.Images.Count;
				for (int i=0; i < moCurrentView.ToolbarImageList.Images.Count; i++)
					oImages.Images.RemoveAt(liOldCount - i - 1);
				// After removal the count equals the offset ShowView added to each button, e.g. 5.
				// Subtracting it puts the indices back to the view's own numbering for the next
				// time it is shown.
				liOffset = oImages.Images.Count;
			}

			if (mtbrFormToolbar != null && moCurrentView.ToolbarButtons != null)
			{
				ArrayList olButtons = moCurrentView.ToolbarButtons;
				foreach (ToolBarButton oButton in olButtons)
				{
					// Only buttons actually on the toolbar are adjusted, so a button is never
					// shifted down twice.
					if (mtbrFormToolbar.Buttons.Contains(oButton))
					{
						mtbrFormToolbar.Buttons.Remove(oButton);
						oButton.ImageIndex -= liOffset;
					}
				}
			}
			if (m_mnuFormMenu != null && moCurrentView.ContextMenu != null)
			{
				// The menu is found by the view's full type name, or else the default entry, the
				// same way ShowView picks it when merging.
				MenuItem oMI = (MenuItem) m_hstMenuItems[moCurrentView.GetType().FullName];
				if (oMI == null)
					oMI = (MenuItem)m_hstMenuItems["DefaultMenuItem"];
				if (oMI != null)
				{
					ArrayList olMIs = new ArrayList();
					// Merged items are matched back by Text only, so any item in the form menu
					// with the same text as a view item is removed as well.
					foreach (MenuItem oMenuItem in oMI.MenuItems)
						foreach (MenuItem oAuxMI in moCurrentView.ContextMenu.MenuItems)
							if (oMenuItem.Text == oAuxMI.Text)
								olMIs.Add(oMenuItem);
					foreach (MenuItem oMenuItem in olMIs)
						oMI.MenuItems.Remove(oMenuItem);
				}
			}
		}

		private void ShowView(TreeNodeProperties aoTagProps)
		{
			// A view that reports CanSwitch false is neither torn down nor replaced. The panel,
			// toolbar and menu stay as they are.
			if (moCurrentView != null && moCurrentView.CanSwitch)
			{
				DisposeCurrentView();
			}
			if (moCurrentView == null || moCurrentView.CanSwitch)
			{
				moCurrentNode = SelectedNode;
				mpnlViewPanel.Controls.Clear();
				// Nodes that had no Tag were given the Empty instance in AfterSelect. They clear
				// the panel and leave no current view.
				if (!aoTagProps.Equals(TreeNodeProperties.Empty))
				{
					IXmlTreeDataView oView = aoTagProps.View;
					if (oView != null)
					{
						moCurrentView = oView;
						int liOffset = 0;
						if (mtbrFormToolbar != null && moCurrentView.ToolbarImageList != null)
						{
							ImageList oImages = mtbrFormToolbar.ImageList;
							// Records the toolbar image count before appending, so the view's
							// indices 0..n-1 become offset..offset+n-1. DisposeCurrentView relies
							// on this offset.
							liOffset = oImages.Images.Count;
							foreach (Image loImage in moCurrentView.ToolbarImageList.Images)
								oImages.Images.Add(loImage);
						}
						if (mtbrFormToolbar != null && moCurrentView.ToolbarButtons != null)
						{
							ArrayList olButtons = moCurrentView.ToolbarButtons;
							foreach (ToolBarButton oButton in olButtons)
							{
								mtbrFormToolbar.Buttons.Add(oButton);
								oButton.ImageIndex += liOffset;
							}
						}
						if (m_mnuFormMenu != null && moCurrentView.ContextMenu != null)
						{
							MenuItem oMI = (MenuItem) m_hstMenuItems[moCurrentView.GetType().FullName];
							if (oMI == null)
								oMI = (MenuItem)m_hstMenuItems["DefaultMenuItem"];
							if (oMI != null)
							{
								oMI.MergeMenu(moCurrentView.ContextMenu);
							}
						}
						((UserControl) moCurrentView).Dock = DockStyle.Fill;
						// BeforeShowView runs before the control joins the panel and ShowView
						// after, so the view sees that order on every display.
						moCurrentView.BeforeShowView(false);
						mpnlViewPanel.Controls.Add((Control) moCurrentView);
						moCurrentView.ShowView(aoTagProps.TreeNodeDefinition, false);
						moCurrentView.AfterShowView(false);
					}
					else
						moCurrentView = null;
				}
				else
					moCurrentView = null;
			}
		}
		/// <summary>
		/// Gets or sets the tree structure definition
		/// <para>The default behaviour includes loading the font and the image list and then setting the background image for the tree</para>
		/// </summary>
		public System.Xml.XmlDocument Structure 
		{ 
			get {return m_xmlTreeStructure;} 
			set
			{
				m_xmlTreeStructure = value;
				if (m_xmlTreeStructure != null)
				{
					//check if not using the code illegaly
					bool lbOK = false;
					// The check applies to the assembly that calls this setter. It must exist on
					// disk, and its file version info must carry the expected company, product and
					// product version. Otherwise the setter throws and no image list or font is
					// loaded, although the field has already been assigned.
					Assembly loAssembly = Assembly.GetCallingAssembly();
					if (File.Exists(loAssembly.Location))
					{
						FileVersionInfo loContainingFileVersionInfo = FileVersionInfo.GetVersionInfo(loAssembly.Location);
						if (loContainingFileVersionInfo.CompanyName == "Cylarel" && 
							loContainingFileVersionInfo.ProductName == "Cylarel.LicenseGenerator" && 
							loContainingFileVersionInfo.ProductVersion == "2.5.0.0")
						{
							lbOK = true;
						}
					}
					if (!lbOK)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					}

					// Each assignment builds a new image list owned by components. Node image
					// shifts from an earlier structure do not carry over to it.
					ilMain = new ImageList(components);

					XmlElement loImageListData = (XmlElement) m_xmlTreeStructure.SelectSingleNode
						("//ImageList");
					ColorDepth loColorDepth = ColorDepth.Depth16Bit;
					int liWidth = 16, liHeight = 16;
					if (loImageListData != null)
					{
						// An unknown ColorDepth name makes Enum.Parse throw. A missing or invalid
						// Width or Height falls back to 16.
						loColorDepth = (ColorDepth) (loImageListData.HasAttribute("ColorDepth") ? (ColorDepth) Enum.Parse(typeof(ColorDepth), loImageListData.GetAttribute("ColorDepth")) : ColorDepth.Depth16Bit);
						try
						{
							liWidth = Int32.Parse(loImageListData.GetAttribute("Width"));
						}
						catch (Exception)
						{
							liWidth = 16;
						}
						try
						{
							liHeight = Int32.Parse(loImageListData.GetAttribute("Height"));
						}
						catch (Exception)
						{
							liHeight = 16;
						}
					}

					ilMain.ColorDepth = loColorDepth;
					ilMain.ImageSize = new System.Drawing.Size(liWidth, liHeight);
					ilMain.TransparentColor = Color.Transparent;
					// Slot 0 holds a fully transparent bitmap. The control's default ImageIndex of
					// 0, and nodes whose view supplies no images, therefore show a blank icon.
					Bitmap loBmp = new Bitmap(liWidth, liHeight);
					Graphics loGfx = Graphics.FromImage(loBmp);
					loGfx.FillRectangle(new SolidBrush(Color.Transparent), 
						0,0, liWidth, liHeight);

					ilMain.Images.Add(loBmp, Color.Transparent);
					
					this.ImageList = ilMain;

					XmlElement loFontData = (XmlElement) m_xmlTreeStructure.SelectSingleNode
						("//Font");
					if (loFontData != null)
					{
						Font loFont = ResourceLoader.GetFont(loFontData);
						if (loFont != null)
							Font = loFont;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the tree structure data
		/// <para>The default behaviour builds the 
		/// tree nodes with the respective views</para>
		/// </summary>
		public XmlElement TreeData 
		{
			get {return m_xDataRoot;}
			set
			{
				m_xDataRoot = value;
				if (m_xDataRoot != null && m_xmlTreeStructure != null)
				{
					//check if not using the code illegaly
					bool lbOK = false;
					// This is the same calling-assembly check as in Structure. Data is only
					// processed once Structure is set; otherwise the element is just stored.
					Assembly loAssembly = Assembly.GetCallingAssembly();
					if (File.Exists(loAssembly.Location))
					{
						FileVersionInfo loContainingFileVersionInfo = FileVersionInfo.GetVersionInfo(loAssembly.Location);
						if (loContainingFileVersionInfo.CompanyName == "Cylarel" && 
							loContainingFileVersionInfo.ProductName == "Cylarel.LicenseGenerator" && 
							loContainingFileVersionInfo.ProductVersion == "2.5.0.0")
						{
							lbOK = true;
						}
					}
					if (!lbOK)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					}

					//when setting the data again, display a different view
					if (moCurrentView != null)
						DisposeCurrentView();
					moCurrentView = null;

					Nodes.Clear();

					// Only the exact text "True" shows the data root as a single node. Anything
					// else lists the root's child elements at top level.
					if (m_xmlTreeStructure.DocumentElement.GetAttribute("ShowRoot") == "True")
					{
						TreeNode oRootNode = this.AddTreeNode(null, m_xDataRoot);
						if (oRootNode != null)
							oRootNode.Expand();
					}
					else
					{
						foreach (XmlNode oXmlChild in m_xDataRoot.ChildNodes)
						{
							if (oXmlChild.NodeType == XmlNodeType.Element)
							{
								this.AddTreeNode(null, (XmlElement) oXmlChild);
							}
						}
					}
					// Selecting the first node right away shows its view. An empty tree leaves
					// nothing selected.
					if (Nodes.Count > 0)
						SelectNode(Nodes[0]);
				}
			}
		}
		/// <summary>
		/// Gets or sets the toolbar used by the tree view
		/// <para>Set it to null to disable using a toolbar</para>
		/// </summary>
		public ToolBar Toolbar
		{
			get {return mtbrFormToolbar;}
			set {mtbrFormToolbar = value;}
		}
		/// <summary>
		/// Gets or sets the panel used to "paint" the views.
		/// </summary>
		public Panel ViewPanel
		{
			get {return mpnlViewPanel;}
			set {mpnlViewPanel = value;}
		}

		/// <summary>
		/// Automagically builds the whole tree hierarchy
		/// according to the aoParent node and the axNodeDefinition element.
		/// <para>This function is recursive (it also works for adding whole trees)</para>
		/// <para>TreeView.BeginUpdate can be used to speed up the tree construction</para>
		/// </summary>
		/// <param name="aoParent">TreeNode, if null, the node is added to the main Nodes collection</param>
		/// <param name="axNodeDefinition">Xml child node which defines the TreeNode</param>
		/// <returns>TreeNode object</returns>

		public TreeNode AddTreeNode(TreeNode aoParent, XmlElement axNodeDefinition)
		{
			TreeNode oNode = null;
			// Only the exact text "True" (Boolean.TrueString) skips the element. A skipped element
			// returns null, and its whole subtree is left out.
			if (axNodeDefinition.GetAttribute("Cylarel.TreeView.Skip") != Boolean.TrueString)
			{
				oNode = new TreeNode();
				IXmlTreeDataView oTreeView = null;
				bool lbInitFirst = true;
				if (aoParent != null)
				{
					TreeNodeProperties oParentProps = (TreeNodeProperties) aoParent.Tag;
					// A parent view's indexer may supply the child's view itself. In that case the
					// structure document is not consulted for this element.
					if (oParentProps != null && oParentProps.View != null && oParentProps.View[axNodeDefinition] != null)
					{
						oTreeView = (IXmlTreeDataView) oParentProps.View[axNodeDefinition];
						oTreeView.InitiateView(axNodeDefinition, oNode, false);
						lbInitFirst = false;
					}
				}
				if (lbInitFirst)
				{
					// An entry matching both Prefix and LocalName wins. Otherwise the first entry
					// with only a matching LocalName is used.
					XmlElement oStructureNode = (XmlElement) 
						m_xmlTreeStructure.SelectSingleNode("//TreeNode[@Prefix='" + axNodeDefinition.Prefix +
						"' and @LocalName='" + axNodeDefinition.LocalName + "']");
					if (oStructureNode == null)
						oStructureNode = (XmlElement) 
							m_xmlTreeStructure.SelectSingleNode("//TreeNode[@LocalName='" + axNodeDefinition.LocalName + "']");
					if (oStructureNode != null)
					{
						string lsViewClass = oStructureNode.GetAttribute("ViewClass");
						if (lsViewClass.Trim() != String.Empty)
						{
							Type oType;
							// Resolved types are cached by name, including null results. A name
							// that cannot be resolved is looked up once, but it still throws each
							// time it is used.
							if (m_hstTypes.Contains(lsViewClass))
							{
								oType = (Type)m_hstTypes[lsViewClass];
							}
							else
							{
								oType = Type.GetType(lsViewClass);
								m_hstTypes[lsViewClass] = oType;
							}
							if (oType != null)
							{
								oTreeView = (IXmlTreeDataView) Activator.CreateInstance(oType);
								oTreeView.InitiateView(axNodeDefinition, oNode, false);
							}
							else
							{
								throw new TypeLoadException("Couldn't find " + lsViewClass + " class definition.");
							}
						}
					}
				}
				// A value of -1 marks a node whose view gave no images. The stored ImageShift then
				// means the view's indices are not offset into ilMain.
				int lsShift = -1;
				if (oTreeView != null)
				{
					if (aoParent == null)
						Nodes.Add(oNode);
					else
						aoParent.Nodes.Add(oNode);
					oNode.Text = oTreeView.ViewName;
					oNode.ImageIndex = -1;
					oNode.SelectedImageIndex = -1;
					ArrayList olImages = oTreeView.ViewImages;
					if (olImages != null)
					{
						// The view's images are appended to ilMain, and its indices are offset by
						// the count before the append. With 4 images already present, index 1
						// becomes 5.
						lsShift = ilMain.Images.Count;
						foreach (Image loImage in olImages)
							ilMain.Images.Add(loImage);
						oNode.ImageIndex = oTreeView.UnselectedImageIndex + lsShift;
						oNode.SelectedImageIndex = oTreeView.SelectedImageIndex + lsShift;
					}
				}
				else
				{
					// Elements with no view are not added to the tree here, yet their children are
					// still built under this detached node.
					oNode.Text = axNodeDefinition.LocalName;
				}

				// InitiateView may already have set a Tag, and that Tag is kept.
				if (oNode.Tag == null)
				{
					TreeNodeProperties oTNP = new TreeNodeProperties(axNodeDefinition, oTreeView, lsShift);
					oNode.Tag = oTNP;
				}

				foreach (XmlNode oXmlChild in axNodeDefinition.ChildNodes)
				{
					if (oXmlChild.NodeType == XmlNodeType.Element)
					{
						AddTreeNode(oNode, (XmlElement) oXmlChild);
					}
				}
			}
			return oNode;
		}
		/// <summary>
		/// Sends a refresh message to a node. A refresh message causes a call of IXmlTreeDataView.ShowView and, if abDeep is true, to all of it's childs.
		/// </summary>
		/// <param name="aoTreeNode">TreeNode to be refreshed</param>
		/// <param name="abDeep">Indicates the refresh message should be sent also to all of aoTreeNode's child nodes	</param>
		/// <param name="abUpdateImages">Causes the node images and the respective child icons to be updated from the node's XmlElement</param>
		/// <param name="abShowView">Setting it to true will cause a call to IXmlTreeDataView.ShowView.</param>
		public void FireRefresh(TreeNode aoTreeNode, bool abDeep, bool abUpdateImages, bool abShowView)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			if (oTNP != null)
			{
				XmlElement oNode = oTNP.TreeNodeDefinition;
				IXmlTreeDataView oView = oTNP.View;
				
				if (oView != null)
				{
					// The last argument true tells InitiateView this is a refresh, not the first
					// build.
					oView.InitiateView(oNode, aoTreeNode, true);
					aoTreeNode.Text = oView.ViewName;

					aoTreeNode.ImageIndex = -1;
					aoTreeNode.SelectedImageIndex = -1;
					ArrayList olImages = oView.ViewImages;
					if (olImages != null)
					{
						if (abUpdateImages)
						{
							int lsShift = oTNP.ImageShift;
							int i = 0;
							foreach (Image loImage in olImages)
							{
								// Images are resized to ilMain's size and overwrite the slots
								// reserved at build time. The view must return no more images than
								// it first supplied, or the writes spill into other nodes' slots.
								Bitmap _loImage = new Bitmap(loImage, ilMain.ImageSize);
								ilMain.Images[lsShift + i++] = _loImage;
							}
							// The icon pair is picked to match the node's current expanded state,
							// mirroring AfterExpand and AfterCollapse.
							if (! aoTreeNode.IsExpanded)
							{
								aoTreeNode.ImageIndex = oView.UnselectedImageIndex + oTNP.ImageShift;
								aoTreeNode.SelectedImageIndex = oView.SelectedImageIndex + oTNP.ImageShift;
							}
							else
							{
								aoTreeNode.ImageIndex = oView.ExpandedUnselectedImageIndex + oTNP.ImageShift;
								aoTreeNode.SelectedImageIndex = oView.ExpandedSelectedImageIndex + oTNP.ImageShift;
							}
						}
					}
					if (abShowView)
					{
						oView.ShowView(oNode, true);
					}
				}
			}
			if (abDeep)
			{
				foreach (TreeNode childNode in aoTreeNode.Nodes)
				{
					// Children are refreshed with abShowView false, so only the starting node's
					// view receives ShowView.
					FireRefresh(childNode, abDeep, abUpdateImages, false);
				}
			}
		}

		/// <summary>
		/// Explicitly selects a node in the TreeView 
		/// </summary>
		/// <param name="aoTreeNode">TreeNode to be selected</param>
		public void SelectNode(TreeNode aoTreeNode)
		{
			SelectedNode = aoTreeNode;
			if (aoTreeNode != null)
			{
				// AfterSelect is called directly. The view is then shown even when the node was
				// already selected and no selection event fires.
				XmlTreeView_AfterSelect(aoTreeNode, null);
				return;
			}
			// Passing null clears the context menu and tears down the current view, leaving the
			// panel contents as they are.
			ContextMenu.MenuItems.Clear();
			if (moCurrentView != null)
			{
				DisposeCurrentView();
				moCurrentView = null;
			}
		}
		/// <summary>
		/// Scans a tree to see if there are pending changes in views.
		/// </summary>
		/// <param name="aoTreeNode">TreeNode to scan</param>
		/// <param name="abFireRefresh">Indicates the refresh message should be sent also to all of aoTreeNode's child nodes</param>
		/// <param name="aoParams">Recursion parameters. For internal use only</param>
		public void ApplyChanges(TreeNode aoTreeNode, bool abFireRefresh, 
			params int[] aoParams)
		{
			// The hidden level argument is 0 only for the outermost call. Recursive calls pass
			// their depth, so the selected view is re-shown once, at the end.
			int liLevel = aoParams.Length > 0 ? aoParams[0] : 0;
			if (aoTreeNode != null)
			{
				TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
				if (oTNP != null)
				{
					IXmlTreeDataView oView = oTNP.View;
					if (oView != null)
					{
						oView.ApplyChanges();
					}
				}
			}
			TreeNodeCollection loNodes;
			if (aoTreeNode == null)
				loNodes = Nodes;
			else
				loNodes = aoTreeNode.Nodes;
			// Children apply their changes before the parent's optional refresh, so a parent
			// refresh sees its children's applied data.
			foreach (TreeNode loNode in loNodes)
			{
				ApplyChanges(loNode, abFireRefresh, liLevel + 1);
			}
			if (aoTreeNode != null)
			{
				if (abFireRefresh)
					FireRefresh(aoTreeNode, false, true, true);
			}
			if (liLevel == 0 && SelectedNode != null)
			{
				// Re-showing goes through ShowView, so a view with CanSwitch false stays displayed
				// as is.
				ShowView((TreeNodeProperties) SelectedNode.Tag);
			}
		}
		/// <summary>
		/// Determines if a node has any views which use background threads.
		/// </summary>
		/// <param name="aoTreeNode">TreeNode to scan</param>
		/// <returns>True if there are any background threads, false otherwise.</returns>
		public bool NodeHasBackgroundThread(TreeNode aoTreeNode)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					if (oView.HasBackgroundThread)
						return true;
				}
			}
			bool lbRet = false;
			foreach (TreeNode loNode in aoTreeNode.Nodes)
			{
				// The search stops at the first view reporting a background thread, depth first.
				if (lbRet = NodeHasBackgroundThread(loNode))
					break;
			}
			return lbRet;
		}
		/// <summary>
		/// Returns true if any of the child views has a background thread running.
		/// </summary>
		public bool HasBackgroundThread
		{
			get
			{
				bool lbRet = false;
				foreach (TreeNode loNode in Nodes)
				{
					lbRet = NodeHasBackgroundThread(loNode);
					if (lbRet)
						break;
				}
				return lbRet;
			}
		}
		/// <summary>
		/// Stops all background threads from a subtree.		
		/// </summary>
		/// <param name="aoTreeNode">Root node containing the subtree</param>
		public void StopBackgroundThread(TreeNode aoTreeNode)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					if (oView.HasBackgroundThread)
						oView.StopBackgroundThread();
				}
			}
			foreach (TreeNode loNode in aoTreeNode.Nodes)
			{
				StopBackgroundThread(loNode);
			}
		}
		/// <summary>
		/// Stops all background threads from all views.
		/// </summary>
		public void StopBackgroundThread()
		{
			foreach (TreeNode loNode in Nodes)
			{
				StopBackgroundThread(loNode);
			}
		}
		/// <summary>
		/// Determines if a node has any child nodes with changed data
		/// </summary>
		public bool NodeDataChanged(TreeNode aoTreeNode)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			if (oTNP != null)
			{
				IXmlTreeDataView oView = oTNP.View;
				if (oView != null)
				{
					if (oView.DataChanged)
						return true;
				}
			}
			bool lbRet = false;
			foreach (TreeNode loNode in aoTreeNode.Nodes)
			{
				// The search stops at the first view with changed data, depth first.
				if (lbRet = NodeDataChanged(loNode))
					break;
			}
			return lbRet;
		}
		/// <summary>
		/// Return true, if any of the views has changed data.
		/// </summary>
		public bool DataChanged
		{
			get
			{
				bool lbRet = false;
				foreach (TreeNode loNode in Nodes)
				{
					lbRet = NodeDataChanged(loNode);
					if (lbRet)
						break;
				}
				return lbRet;
			}
		}

		/// <summary>
		/// Gets a TreeNode from the tree according to it's XmlElement definition
		/// </summary>
		/// <param name="aoTreeNode">TreeNode subtree</param>
		/// <param name="axNodeElement">Node XmlElement definition</param>
		/// <returns>TreeNode</returns>
		public TreeNode GetNode(TreeNode aoTreeNode, XmlElement axNodeElement)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			// Matching is by XmlElement.Equals, so the same element instance is needed, not an
			// equal copy.
			if (oTNP != null && oTNP.TreeNodeDefinition != null && 
				oTNP.TreeNodeDefinition.Equals(axNodeElement))
			{
				return aoTreeNode;
			}
			TreeNode loRet = null;
			foreach (TreeNode loNode in aoTreeNode.Nodes)
			{
				if ((loRet = GetNode(loNode, axNodeElement)) != null)
					break;
			}
			return loRet;
		}

		/// <summary>
		/// Gets a TreeNode from the tree according to it's XmlElement definition
		/// </summary>
		/// <param name="axNodeElement">Node XmlElement definition</param>
		/// <returns>TreeNode</returns>
		public TreeNode GetNode(XmlElement axNodeElement)
		{
			TreeNode loNode = null;
			foreach (TreeNode loTNode in Nodes)
			{
				if ((loNode = GetNode(loTNode, axNodeElement)) != null)
					break;
			}
			return loNode;
		}

		/// <summary>
		/// Replaces the definition element of a node (and subsequently renews the View associated with it)
		/// </summary>
		/// <param name="aoParentNode">Parent node of the axOldElement node</param>
		/// <param name="axOldElement">Element to be replaced with axNewElement</param>
		/// <param name="axNewElement">Element which replaces axOldElement</param>
		public void ReplaceViewElement(TreeNode aoParentNode, 
			XmlElement axOldElement, XmlElement axNewElement)
		{
			TreeNode loNode = GetNode(aoParentNode, axOldElement);
			if (loNode != null)
			{
				TreeNodeProperties oTNP = (TreeNodeProperties) loNode.Tag;
				IXmlTreeDataView oTreeView = oTNP.View;
				// InitiateView runs with the new element before the stored definition is replaced.
				oTreeView.InitiateView(axNewElement, loNode, false);
				oTNP.TreeNodeDefinition = axNewElement;
			}
		}

		private void DisposeView(TreeNode aoTreeNode)
		{
			TreeNodeProperties oTNP = (TreeNodeProperties) aoTreeNode.Tag;
			if (oTNP != null)
			{
				if (oTNP.View != null)
					((UserControl) oTNP.View).Dispose();
				oTNP.View = null;
				oTNP.TreeNodeDefinition = null;
				// Clearing the Tag makes later handlers and scans treat the node as having no
				// view.
				aoTreeNode.Tag = null;
			}
			foreach (TreeNode oChildNode in aoTreeNode.Nodes)
			{
				DisposeView(oChildNode);
			}
		}


		/// <summary>
		/// Gets or sets the menu used when the views have their own menus
		/// </summary>
		public MainMenu FormMenu
		{
			get{return m_mnuFormMenu;}
			set{m_mnuFormMenu = value;}
		}
		/// <summary>
		/// Registers a class implementing IXmlTreeDataView with it's associated menu.
		/// </summary>
		/// <param name="asViewClass">class name</param>
		/// <param name="amiMenuItem">menu object</param>
		public void RegisterMenuItem(string asViewClass, MenuItem amiMenuItem)
		{
			// Keys are full type names, the same text DisposeCurrentView and ShowView look up with
			// GetType().FullName.
			m_hstMenuItems[asViewClass] = amiMenuItem;
		}
		/// <summary>
		/// Sets the default menu to be used by views which don't have menus registered.
		/// <para>Explicitly register the menu if no menu registration is needed, but the default behavior is required</para>
		/// </summary>
		public MenuItem DefaultMenuItem
		{
			// The default entry shares the table with type names under the key "DefaultMenuItem".
			set {m_hstMenuItems["DefaultMenuItem"] = value;}
			get {return (MenuItem) m_hstMenuItems["DefaultMenuItem"];}
		}
	}
}
