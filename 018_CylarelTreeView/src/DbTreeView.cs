/*
 * A Windows Forms tree control that builds its nodes from a DataSet by following an XML structure
 * document. Each node gets a view object (a UserControl that implements IDbTreeDataView) bound to
 * the data row the node stands for. Structure must be set first, since it checks the licence and
 * builds the image list and font, and DataSource must be assigned before ShowTree. ShowTree adds
 * the root table's rows, and AddTreeNode recurses through the child relations of each table that
 * has a view. Selecting a node moves its view into ViewPanel, merges the view's tool strip and
 * menu items into the form's strips and positions every ancestor's BindingSource; switching away
 * applies changes, disposes the view and hands the merged items back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.ComponentModel.Design;
using System.Data;
using System.Management;
using System.Security.Principal;
using System.Web;
using Cylarel.TreeView.Licensing;
using ResourceLoader = Cylarel.Licensing.ResourceLoader;

namespace Cylarel.TreeView
{
    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseProvider))]
	public class DbTreeView : System.Windows.Forms.TreeView, ILicenseKeyProvider
	{
		#region Data Members
		
		private IContainer components;
 
		/// <summary>
		/// Menu items keyed by view type full name, plus the "DefaultMenuItem" key that ShowView
		/// and DisposeCurrentView fall back to when a view type has no entry of its own.
		/// </summary>
		private Dictionary<string, ToolStripItem> m_hstMenuItems = new Dictionary<string, ToolStripItem>();
		/// <summary>
		/// Holds every node image; views append their images here and each node remembers the
		/// offset its view's images start at as ImageShift.
		/// </summary>
		private ImageList m_ilMain;
 
		private ContextMenuStrip cmsXmlTreeView;
		/// <summary>
		/// Structure document: the document element's RootDataTable attribute names the top-level
		/// table, and TreeNode elements are matched to tables by their DataTable attribute.
		/// </summary>
		private XmlDocument m_xmlTreeStructure;
		/// <summary>
		/// View currently shown in the panel, or null; BeforeSelect and MouseDown consult its
		/// CanSwitch before letting the selection change.
		/// </summary>
		private IDbTreeDataView moCurrentView;
		private TreeNode moCurrentNode;
		private ToolStrip m_tsFormToolStrip;
 
		/// <summary>
		/// Views of types marked OneInstance, keyed by type full name, so every node of that type
		/// shares one control.
		/// </summary>
		private Dictionary<string, IDbTreeDataView> m_dicOneInstanceViews = new Dictionary<string, IDbTreeDataView>();
 
		private Panel m_pnlViewPanel;
		private MenuStrip m_msFormMenuStrip;

		private Licensing.License license;
		private DataSet m_dsDataSource;
 
		#endregion

		#region Public Methods
		[System.ComponentModel.Description("Data set that contains data will be shown in the tree view.")]
		[System.ComponentModel.Category("Data")]
		public DataSet DataSource
		{
			get { return m_dsDataSource; }
			set 
			{ 
				// A null assignment is ignored and the previous DataSet stays in place.
				if (value != null)
				{
					m_dsDataSource = value;
				}
			}
		}
				
		#region TreeNode

		/// <summary>
		/// Rebuilds the tree from scratch: disposes the current view, clears all nodes, then adds
		/// one top-level node per row of the root table.
		/// </summary>
		public void ShowTree()
		{
			if (moCurrentView != null)
			{
				moCurrentView.DisposeView();
			}
			moCurrentView = null;
			
			Nodes.Clear();
			string rsRootDataTable = m_xmlTreeStructure.DocumentElement.GetAttribute("RootDataTable");
			
			// Needs Structure and DataSource already set, otherwise the document or DataSet
			// lookups fail.
			BindingSource loRootBindingSource = new BindingSource(m_dsDataSource, rsRootDataTable);
			loRootBindingSource.MoveFirst();
			for (int i = 0; i < loRootBindingSource.Count; ++i)
			{
				// A null parent and relation make AddTreeNode bind the view straight to the
				// DataSet and table, with Position 0, 1, 2 and so on as the loop advances.
				AddTreeNode(null, rsRootDataTable, loRootBindingSource.Position, null);
				loRootBindingSource.MoveNext();	
			}
			// Selecting the first node raises AfterSelect, which shows its view.
			if (Nodes.Count > 0)
				SelectNode(Nodes[0]);
 
		}
		/// <summary>
		/// Creates the node for one row and recurses into its child rows. It returns null when no
		/// TreeNode element matches the table. If the element has no ViewClass, it returns a node
		/// that was never added to the tree and has no children.
		/// </summary>
		public TreeNode AddTreeNode(TreeNode aoParent, string asTreeDataTable, int aiPosition, string asRelationName)
		{
			TreeNode loNode = null;
			IDbTreeDataView loView = null;
			XmlElement loNodeElement = null;
			// The first TreeNode element whose DataTable attribute equals the table name is used.
			loNodeElement = (XmlElement)m_xmlTreeStructure.SelectSingleNode("//TreeNode[@DataTable='" + asTreeDataTable + "']");
			bool oneInstance = false;
			if (loNodeElement != null)
			{
				loNode = new TreeNode();
				string lsViewClass = loNodeElement.GetAttribute("ViewClass");
				if (lsViewClass.Trim() != string.Empty)
				{
						// The attribute must equal bool.TrueString ("True") exactly; any other
						// value gives every node its own view instance.
						if (loNodeElement.GetAttribute("OneInstance") != bool.TrueString)
                        {
                            // Type.GetType resolves a bare type name only in the calling assembly
                            // or mscorlib, so views in other assemblies need an assembly-qualified
                            // name.
                            Type loViewType = Type.GetType(lsViewClass);
                            if (loViewType != null)
                                loView = (IDbTreeDataView)Activator.CreateInstance(loViewType);
                            else
                                throw new TypeLoadException("Couldn't find " + lsViewClass + " class definition.");
                        }
                        else
                        {
                            Type loViewType = Type.GetType(lsViewClass);
                            if (loViewType != null)
                            {
                               // A shared view that already exists is reused, and oneInstance
                               // stops it from being rebound below.
                               m_dicOneInstanceViews.TryGetValue(loViewType.FullName, out loView);
                               if (loView == null)
                               {
                                   loView = (IDbTreeDataView)Activator.CreateInstance(loViewType);
                                   m_dicOneInstanceViews[loViewType.FullName] = loView;
                               }
                               else
                               {
                                   oneInstance = true;
                               }
                            }
                            else
                                throw new TypeLoadException("Couldn't find " + lsViewClass + " class definition."); 
                        }
				}
 
				// Stays -1 when the view supplies no images, and is stored in the node's
				// properties as such.
				int liImageShift = -1;
				if (loView != null)
				{
					
					if (aoParent == null)
					{
						Nodes.Add(loNode);
					}
					else
					{
						aoParent.Nodes.Add(loNode);
					}
					
					if (!oneInstance)
					{
						// A root view binds to the DataSet itself; a child view binds to its
						// parent view's BindingSource, so setting DataMember to the relation name
						// gives a master-detail chain that follows the parent's current row.
						if (aoParent == null)
						{
							loView.BindingSource.DataSource = m_dsDataSource;					
						}
						else
						{
							DbTreeNodeProperties loParentProperties = (DbTreeNodeProperties)aoParent.Tag;
							if (loParentProperties != null)
							{
								IDbTreeDataView loParentView = (IDbTreeDataView)loParentProperties.View;
								if (loParentView != null)
								{
									loView.BindingSource.DataSource = loParentView.BindingSource;
								}
							}					
						}
						
						loView.TableName = asTreeDataTable;
						loView.RelationName = asRelationName;
						// Child nodes come in through a relation and use its name as DataMember;
						// root nodes have none and use the table name.
						if (asRelationName != null && asRelationName.Trim() != string.Empty)
						{
							loView.BindingSource.DataMember = asRelationName;
						}
						else
						{
							loView.BindingSource.DataMember = asTreeDataTable;
						}
					}
					
					TreeNode loSelectedNode = null;
					
					// Reinitialising the shared view that is currently on screen first disposes
					// it. The node it showed is remembered and reselected after the children are
					// built.
					if (loView == moCurrentView)
					{
						loSelectedNode = moCurrentView.ViewNode;
						moCurrentView.DisposeView();
					}
                    // The row position is set before InitiateView so the view initialises against
                    // this node's row.
                    loView.BindingSource.Position = aiPosition;
                    loView.InitiateView(aiPosition, loNode, false);
                    
					loNode.Text = loView.ViewName;
					loNode.ImageIndex = -1;
					loNode.SelectedImageIndex = -1;
 
					List<Bitmap> imgs = loView.ViewImages;
					if (imgs != null)
					{
						// Example: with 5 images already in the list and a view supplying 3, they
						// land at 5, 6 and 7 and the shift is 5. An UnselectedImageIndex of 1 then
						// gives ImageIndex 6.
						liImageShift = m_ilMain.Images.Count;
						foreach (Image loImage in imgs)
						{
							m_ilMain.Images.Add(loImage);
						}
 
						loNode.ImageIndex = loView.UnselectedImageIndex + liImageShift;
						loNode.SelectedImageIndex = loView.SelectedImageIndex + liImageShift;
					}
 
					// A Tag that InitiateView already put on the node is kept.
					if (loNode.Tag == null)
					{
						DbTreeNodeProperties loProperties = new DbTreeNodeProperties(aiPosition, loNodeElement, loView, liImageShift);
						loNode.Tag = loProperties;
					}
 
					DataTable loCurrentDataTable = m_dsDataSource.Tables[asTreeDataTable];
					
					// Every child relation of this table gets a BindingSource over this view's
					// BindingSource, so it lists only the child rows of the current row; each
					// child row is added recursively with its index and relation name.
					foreach (DataRelation loChildRelation in loCurrentDataTable.ChildRelations)
					{
						BindingSource loChildBindingSource = new BindingSource(loView.BindingSource, loChildRelation.RelationName);
						for (int i = 0; i < loChildBindingSource.Count; ++i)
						{
							loChildBindingSource.Position = i;
							this.AddTreeNode(loNode, loChildRelation.ChildTable.TableName, loChildBindingSource.Position, loChildRelation.RelationName);
						}
					}
					
					if (loSelectedNode != null)
					{
						SelectedNode = loSelectedNode;
					}
				}
			}
			return loNode;
		}

		/// <summary>
		/// Re-initialises a node's view at its stored position and refreshes its text. It can also
		/// redraw its images in place and, for the top node only, show the view again. A deep
		/// refresh recurses with abShowView false.
		/// </summary>
		public void FireRefresh(TreeNode aoTreeNode, bool abDeep, bool abUpdateImages, bool abShowView)
		{
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoTreeNode.Tag;
			if (loProperties != null)
			{
				int liPosition = loProperties.Position;
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null)
				{
					loView.InitiateView(liPosition, aoTreeNode, true);
					aoTreeNode.Text = loView.ViewName;
					if (abUpdateImages)
					{
						aoTreeNode.ImageIndex = -1;
						aoTreeNode.SelectedImageIndex = -1;
						List<Bitmap> imgs = loView.ViewImages;
						if (imgs != null)
						{
							int liImageShift = loProperties.ImageShift;
							int liImageIndex = 0;
							foreach (Image loImage in imgs)
							{
								// Images are replaced in their original slots so every node's
								// ImageShift stays valid. An index past the end of the list is out
								// of range, so the view should not return more images than when
								// the node was added.
								Bitmap loResizedImage = new Bitmap(loImage, m_ilMain.ImageSize);
								m_ilMain.Images[liImageShift + liImageIndex++] = loResizedImage;
							}
							// Picks the expanded or collapsed image pair to match the node's
							// current state, as the expand and collapse handlers do.
							if (!aoTreeNode.IsExpanded)
							{
								aoTreeNode.ImageIndex = loView.UnselectedImageIndex + loProperties.ImageShift;
								aoTreeNode.SelectedImageIndex = loView.SelectedImageIndex + loProperties.ImageShift;
							}
							else
							{
								aoTreeNode.ImageIndex = loView.ExpandedUnselectedImageIndex + loProperties.ImageShift;
								aoTreeNode.SelectedImageIndex = loView.ExpandedSelectedImageIndex + loProperties.ImageShift;
							}
						}
					}
					if (abShowView)
					{
						loView.ShowView(liPosition, aoTreeNode, true);
					}
				}
			}
			if (abDeep)
			{
				foreach (TreeNode loChildNode in aoTreeNode.Nodes)
				{
					FireRefresh(loChildNode, abDeep, abUpdateImages, false);
				}
			}
		}

		/// <summary>
		/// Moves the context menu from the previous selection to the new node. Setting SelectedNode
		/// raises BeforeSelect and AfterSelect, which show the view. Passing null disposes the
		/// current view instead.
		/// </summary>
		public void SelectNode(TreeNode aoTreeNode)
		{
			if (SelectedNode != null)
			{
				SelectedNode.ContextMenuStrip = null;
			}
			SelectedNode = aoTreeNode;
			if (aoTreeNode != null)
			{
				DbTreeNodeProperties loProperties = (DbTreeNodeProperties)SelectedNode.Tag;
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null)
				{
					SelectedNode.ContextMenuStrip = loView.ContextMenuStrip;
				}
			}
			else if (moCurrentView != null)
			{
				DisposeCurrentView();
				moCurrentView = null;
			}
		}
		#endregion
		#endregion
		#region ILicenseKeyProvider Members
		
		/// <summary>
		/// Resource read by LicenseParameters (first line) and LicenseKey (second line); both
		/// return an empty string when the resource stream is null.
		/// </summary>
		internal static readonly string m_sParameters = "Parameters.txt";
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LicenseParameters
		{
			get
			{
				string ls = ""; 
				System.IO.Stream s = ResourceLoader.GetFileStream(m_sParameters, false);
				if (s != null)
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(s);
					ls = sr.ReadLine();
					s.Close();
				}
				return ls;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string LicenseKey
		{
			get
			{
				string ls = "";
				System.IO.Stream s = ResourceLoader.GetFileStream(m_sParameters, false);
				if (s != null)
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(s);
					// The first ReadLine skips the parameters line so the second returns the key.
					ls = sr.ReadLine();
					ls = sr.ReadLine();
					s.Close();
				}
				return ls;
			}
		}

		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LicenseFileName
		{
			// Fixed licence file name handed to the licence provider.
			get { return "Cylarel.TreeView.License.lic"; }
		}

		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Web.HttpServerUtility HttpServer
		{
			get 
			{ 
				// Both accessors do nothing and the getter returns null until a licence object
				// exists.
				if (license != null)
					return license.HttpServer;
				else
					return null;
			}
			set 
			{ 
				if (license != null)
					license.HttpServer = value; 
			}
		}

		/// <summary>
		/// This and the following read-only members are constant answers the licence provider reads
		/// through ILicenseKeyProvider.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BypassExpirationCheck
		{
			get { return false; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool UseMachineKeyStore
		{
			get { return false; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ServiceIndex
		{
			get { return 1; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ProtectedStorage
		{
			get { return 0; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EmbeddedOnly
		{
			get { return false; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BypassSignatureForEmbedded
		{
			get { return false; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal Assembly CallingAssembly
		{
			set 
			{ 
				// Only takes effect once the constructor has obtained a licence object.
				if (license != null)
					license.CallingAssembly = value; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UnlockKey
		{
			// Passes straight through to the licence object.
			get { return license.UnlockKey; }
			set { license.UnlockKey = value; }
		}
        #endregion
 
		#region Event Handlers
 
		/// <summary>
		/// Expand and collapse events are forwarded to the node's view; nodes without properties or
		/// a view are ignored.
		/// </summary>
		private void DbTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode loCurrentTreeNode = e.Node;
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)loCurrentTreeNode.Tag;
			if (loProperties != null)
			{
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null)
				{
					loView.BeforeExpand(e);
				}
			}
		}
		private void DbTreeView_AfterExpand(object sender, TreeViewEventArgs e)
		{
			TreeNode loCurrentTreeNode = e.Node;
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)loCurrentTreeNode.Tag;
			if (loProperties != null )
			{
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null )
				{
					loView.AfterExpand();
					// After expanding, the node switches to the view's expanded image pair, offset
					// by the node's ImageShift.
					loCurrentTreeNode.ImageIndex = loView.ExpandedUnselectedImageIndex + loProperties.ImageShift;
					loCurrentTreeNode.SelectedImageIndex = loView.ExpandedSelectedImageIndex + loProperties.ImageShift;
				}
			}
		}
		
		private void DbTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			TreeNode loCurrentTreeNode = e.Node;
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)loCurrentTreeNode.Tag;
			if (loProperties != null)
			{
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null)
				{
					loView.BeforeCollapse(e);
				}
			}
		}
		
		private void DbTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			TreeNode loCurrentTreeNode = e.Node;
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)loCurrentTreeNode.Tag;
			if (loProperties != null )
			{
				IDbTreeDataView loView = (IDbTreeDataView)loProperties.View;
				if (loView != null )
				{
					loView.AfterCollapse();
					// After collapsing, the node goes back to the normal image pair, offset by the
					// same shift.
					loCurrentTreeNode.ImageIndex = loView.UnselectedImageIndex + loProperties.ImageShift;
					loCurrentTreeNode.SelectedImageIndex = loView.SelectedImageIndex + loProperties.ImageShift;
				}
			}
		}
		
		
		/// <summary>
		/// Cancels a selection change while the current view reports CanSwitch false, so the view
		/// stays on screen.
		/// </summary>
		private void DbTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if ((moCurrentView != null) && (!moCurrentView.CanSwitch))
			{
				e.Cancel = true;
			}
		}
        
		private void DbTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (SelectedNode != null)
			{
				// An untagged node gets the Empty properties so ShowView treats it as a node
				// without a view and clears the panel.
				if (SelectedNode.Tag == null)
				{
					SelectedNode.Tag = DbTreeNodeProperties.Empty;
				}
				ShowView(SelectedNode);
				DbTreeNodeProperties loPoperties = (DbTreeNodeProperties)SelectedNode.Tag;
				IDbTreeDataView loView = (IDbTreeDataView)loPoperties.View;
				if (loView != null)
				{
					SelectedNode.ContextMenuStrip = loView.ContextMenuStrip;
				}
			}
		}
        
		/// <summary>
		/// Selects the node under the cursor on any mouse button, so a right-click also selects and
		/// shows that node's context menu; this is skipped while the view refuses to switch.
		/// </summary>
		private void DbTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			if ((moCurrentView == null) || (moCurrentView.CanSwitch))
			{
				SelectedNode = GetNodeAt(PointToClient(Cursor.Position));
			}
		}
 
		private void DbTreeView_MouseUp(object sender, MouseEventArgs e)
		{
			if ((moCurrentView == null) || (moCurrentView.CanSwitch))
			{                
				if (SelectedNode != null)
				{
					DbTreeNodeProperties loSelectedNodeProp = (DbTreeNodeProperties)SelectedNode.Tag;
					MouseButtons loCurrentButton = e.Button;
				}
			}
		}

		/// <summary>
		/// Applies and disposes the current view, then hands its merged tool strip and menu items
		/// back to the view's own strips. It does not clear moCurrentView; callers do that.
		/// </summary>
		private void DisposeCurrentView()
		{
			moCurrentView.ApplyChanges();
			moCurrentView.DisposeView();
			
			if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null)
			{
				// Matching items are first copied into an array because adding an item to another
				// strip removes it from its current owner, which would change the collection being
				// enumerated. Unused array slots stay null and are skipped.
				ToolStripItem[] items = new ToolStripItem[m_tsFormToolStrip.Items.Count];
				int i = 0;
				foreach (ToolStripItem loButton in m_tsFormToolStrip.Items)
				{
					// ShowView tagged each merged item with the strip it came from, which is how
					// the view's own items are told apart from the form's.
					if (loButton.Tag == moCurrentView.FormToolStrip)
						items[i++] = loButton;
				}
				foreach (ToolStripItem loButton in items)
				{
					if (loButton != null)
						moCurrentView.FormToolStrip.Items.Add(loButton);
				}
			}
			
			if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null)
			{
				ToolStripItem loViewMenuItem = null;
				if (!m_hstMenuItems.TryGetValue(moCurrentView.GetType().FullName, out loViewMenuItem))
				{
					m_hstMenuItems.TryGetValue("DefaultMenuItem", out loViewMenuItem);
				}
				if (loViewMenuItem != null)
				{
					if (loViewMenuItem is ToolStripDropDownItem)
					{
						ToolStripDropDownItem loSettingsMenuItem = (ToolStripDropDownItem)loViewMenuItem;
						ToolStripItem[] items = new ToolStripItem[loSettingsMenuItem.DropDown.Items.Count];
						
						int i = 0;
						foreach (ToolStripItem loItem in loSettingsMenuItem.DropDown.Items)
						{
							if (loItem.Tag == moCurrentView.FormMenuStrip)
								items[i++] = loItem;
						}
						// Items go back into the drop-down of the first item of the view's
						// FormMenuStrip, the same place ShowView took them from.
						loSettingsMenuItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];
						foreach (ToolStripItem loItem in items)
						{
							if (loItem != null)
								loSettingsMenuItem.DropDown.Items.Add(loItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches the panel to the node's view. It disposes the old view if allowed, merges the
		/// new view's strip and menu items, positions the BindingSources from root to node, then
		/// runs the view's binding and show callbacks in order.
		/// </summary>
		private void ShowView(TreeNode aoTreeNode)
		{
			DbTreeNodeProperties loTreeNodeProps = (DbTreeNodeProperties)aoTreeNode.Tag;
			
			if ((moCurrentView != null) && (moCurrentView.CanSwitch))
			{
				DisposeCurrentView();
			}
			
			// After DisposeCurrentView the old view is still in moCurrentView, so CanSwitch is
			// asked again before replacing it.
			if ((moCurrentView == null) || (moCurrentView.CanSwitch))
			{
				moCurrentNode = SelectedNode;
				
				string lsSavedViewType = "";
				bool lbOneInstance = false;				
				if (moCurrentView != null)
				{
					lsSavedViewType = moCurrentView.GetType().FullName;
					
					IDbTreeDataView loView = null;
					m_dicOneInstanceViews.TryGetValue(lsSavedViewType, out loView);
					// A shared view's control is left in the panel here; it is cleared further
					// down only if the new view is of a different type.
					if (loView == null)
					{
						m_pnlViewPanel.Controls.Clear();
					}
					else
					{
						lbOneInstance = true;
					}
				}
				else
				{
					m_pnlViewPanel.Controls.Clear();
				}
				// The Empty properties, or properties without a view, leave no current view and an
				// empty panel.
				if (!loTreeNodeProps.Equals(DbTreeNodeProperties.Empty))
				{
					if (loTreeNodeProps.View != null)
					{

						moCurrentView = (IDbTreeDataView)loTreeNodeProps.View;
						if (lbOneInstance && lsSavedViewType != moCurrentView.GetType().FullName)
						{
							m_pnlViewPanel.Controls.Clear();
						}
						if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null)
						{
							ToolStripItem[] items = new ToolStripItem[moCurrentView.FormToolStrip.Items.Count];
							int i = 0;
							foreach (ToolStripItem loButton in moCurrentView.FormToolStrip.Items)
							{
								// The tag records the source strip so DisposeCurrentView can find
								// this item and return it.
								loButton.Tag = moCurrentView.FormToolStrip;
								items[i++] = loButton;
							}
							// AddRange moves the items off the view's strip onto the form's tool
							// strip.
							m_tsFormToolStrip.Items.AddRange(items);
						}
						if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null)
						{
							ToolStripItem loViewMenuItem = null;
							if (!m_hstMenuItems.TryGetValue(moCurrentView.GetType().FullName, out loViewMenuItem))
							{
								m_hstMenuItems.TryGetValue("DefaultMenuItem", out loViewMenuItem);
							}
							if (loViewMenuItem != null)
							{
								if (loViewMenuItem is ToolStripDropDownItem)
								{
									ToolStripDropDownItem loSettingsMenuItem = (ToolStripDropDownItem)loViewMenuItem;
									ToolStripDropDownItem loItemsMenuItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];
									ToolStripItem[] items = new ToolStripItem[loItemsMenuItem.DropDown.Items.Count];
									int i = 0;
									foreach (ToolStripItem loItem in loItemsMenuItem.DropDown.Items)
									{
										loItem.Tag = moCurrentView.FormMenuStrip;
										items[i++] = loItem;
									}
									loSettingsMenuItem.DropDown.Items.AddRange(items);
								}
							}
						}
 
						moCurrentView.BeforeDataBinding(aoTreeNode, false);
						
						List<DbTreeNodeProperties> loProperties = new List<DbTreeNodeProperties>();
						// Collects the properties of the node and each ancestor that has a view,
						// from the node up to the root.
						for (TreeNode loCurrentNode = aoTreeNode; loCurrentNode != null; loCurrentNode = loCurrentNode.Parent)
						{
							DbTreeNodeProperties loNodeProps = (DbTreeNodeProperties)loCurrentNode.Tag;
							if (loNodeProps != null)
							{
								IDataView loNodeView = loNodeProps.View;
								if (loNodeView != null)
								{
									loProperties.Add(loNodeProps);
								}
							}
						}
						// Positions are set from the root down because each child BindingSource
						// follows its parent's current row. For a node two levels deep, the list
						// is [node, parent, root] and i runs 2, 1, 0.
						for (int i = loProperties.Count - 1; i >= 0; --i)
						{
							((IDbTreeDataView)loProperties[i].View).BindingSource.Position = loProperties[i].Position;
						}
						
						moCurrentView.AfterDataBinding(aoTreeNode, false);
						
						((System.Windows.Forms.UserControl)moCurrentView).Dock = System.Windows.Forms.DockStyle.Fill;
						
						moCurrentView.BeforeShowView(false);
						// A shared view of the same type is already in the panel and is not added
						// twice.
						if (!lbOneInstance || lsSavedViewType != moCurrentView.GetType().FullName)
						{
							m_pnlViewPanel.Controls.Add((UserControl)moCurrentView);
						}
						moCurrentView.ShowView(loTreeNodeProps.Position, aoTreeNode, false);					
						moCurrentView.AfterShowView(false);
					}
					else
					{
						moCurrentView = null;
					}
				}
				else
				{
					moCurrentView = null;
				}
			}
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public XmlDocument Structure
		{
			get
			{
				return m_xmlTreeStructure;
			}
			
			// Assigning a document checks the licence and throws when it is not valid. It replaces
			// the image list, sizing it from the optional ImageList element, and applies the
			// optional Font element. Null is ignored.
			set
			{
				if (value != null)
				{
					#region Check if it's license
					if (!license.IsValid)
                    {
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");                        
                    }
					#endregion
					
					m_xmlTreeStructure = value;
					
					m_ilMain = new ImageList(components);
 
					XmlElement loImageList = (XmlElement)m_xmlTreeStructure.SelectSingleNode("//ImageList");
					ColorDepth loColorDepth = ColorDepth.Depth16Bit;
                    int w = 16;
                    int h = 16;
					if (loImageList != null)
					{
						loColorDepth = loImageList.HasAttribute("ColorDepth") ? (ColorDepth)Enum.Parse(typeof(ColorDepth), loImageList.GetAttribute("ColorDepth")) : ColorDepth.Depth16Bit;
                        try
                        {
                            // A missing or non-numeric Width or Height makes int.Parse throw, and
                            // the size falls back to 16.
                            w = int.Parse(loImageList.GetAttribute("Width"));
                        }
                        catch (Exception)
                        {
                            w = 16;
                        }
                        try
                        {
                            h = int.Parse(loImageList.GetAttribute("Height"));
                        }
                        catch (Exception)
                        {
                            h = 16;
                        }
					}
 
					m_ilMain.ColorDepth = loColorDepth;
					m_ilMain.ImageSize = new System.Drawing.Size(w, h);
					m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
					// A transparent bitmap fills index 0, so image offsets handed to views start
					// at 1 or more.
					Bitmap loTransparent = new Bitmap(w, h);
					Graphics loTransparentGraphics = Graphics.FromImage(loTransparent);
					loTransparentGraphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Transparent), 0, 0, w, h);
					m_ilMain.Images.Add(loTransparent, System.Drawing.Color.Transparent);
					this.ImageList = m_ilMain;
 
					XmlElement loFont = (XmlElement)m_xmlTreeStructure.SelectSingleNode("//Font");
					if (loFont != null)
					{
						// A null font from ResourceLoader leaves the control's font unchanged.
						System.Drawing.Font loWindowsFont = ResourceLoader.GetFont(loFont);
						if (loWindowsFont != null)
						{
							Font = loWindowsFont;
						}
					}
				}
			}
		}
        #endregion

        /// <summary>
        /// Depth-first search that stops at the first node in the subtree whose view has a
        /// background thread.
        /// </summary>
        public bool NodeHasBackgroundThread(TreeNode aoTreeNode)
        {
            DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoTreeNode.Tag;
            if (loProperties != null)
            {
                if (loProperties.View != null)
                {
                    if (loProperties.View.HasBackgroundThread)
                        return true;
                }
            }
            bool lbHasThreads = false;
            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                lbHasThreads = NodeHasBackgroundThread(loChildNode);
                if (lbHasThreads)
                    break;
            }
            return lbHasThreads;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasBackgroundThread
        {
            get
            {
                bool lbHasBackgroundThread = false;
                foreach (TreeNode loChildNode in Nodes)
                {
                    lbHasBackgroundThread = NodeHasBackgroundThread(loChildNode);
                    if (lbHasBackgroundThread)
                        break;
                }
                return lbHasBackgroundThread;
            }
        }

        /// <summary>
        /// Stops the background thread of every view in the subtree that reports one.
        /// </summary>
        public void StopBackgroundThread(TreeNode aoTreeNode)
        {
            DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoTreeNode.Tag;
            if (loProperties != null)
            {
                if (loProperties.View != null)
                {
                    if (loProperties.View.HasBackgroundThread)
                        loProperties.View.StopBackgroundThread();
                }
            }
            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                StopBackgroundThread(loChildNode);
            }
        }

        public void StopBackgroundThread()
        {
            foreach (TreeNode loChildNode in Nodes)
            {
                StopBackgroundThread(loChildNode);
            }
        }

		/// <summary>
		/// Asks the view whether data at this node's stored row position changed, and recurses into
		/// the children until the first true.
		/// </summary>
		public bool NodeDataChanged(TreeNode aoTreeNode)
		{
			DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoTreeNode.Tag;
			if (loProperties != null)
			{
				if (loProperties.View != null)
				{
					if (((IDbTreeDataView)loProperties.View).IsDataChanged(loProperties.Position))
						return true;
				}
			}
			bool lbDataChanged = false;
			foreach (TreeNode loChildNode in aoTreeNode.Nodes)
			{
				lbDataChanged = NodeDataChanged(loChildNode);
				if (lbDataChanged)
					break;
			}
			return lbDataChanged;
		}

		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DataChanged
		{
			get
			{
				bool lbDataChanged = false;
				foreach (TreeNode loChildNode in Nodes)
				{
					lbDataChanged = NodeDataChanged(loChildNode);
					if (lbDataChanged)
						break;
				}
				return lbDataChanged;
			}
		}

 
		#region Disposing
		
		/// <summary>
		/// Disposes the view control of every node in the subtree and clears each node's properties
		/// and Tag.
		/// </summary>
		private void DisposeView(TreeNode aoTreeNode)
		{
			DbTreeNodeProperties loTreeNodeProps = (DbTreeNodeProperties)aoTreeNode.Tag;
			if( loTreeNodeProps != null)
			{
				if (loTreeNodeProps.View != null)
				{
					((System.Windows.Forms.UserControl)loTreeNodeProps.View).Dispose();
				}
				loTreeNodeProps.View = null;
				loTreeNodeProps.Position = -1;
				aoTreeNode.Tag = null;
			}
			foreach (TreeNode loChildNode in aoTreeNode.Nodes)
			{
				DisposeView(loChildNode);
			}
		}
		#endregion Disposing
		#region Saving Changes

		/// <summary>
		/// A null node applies changes on the current view instead of a particular node's view.
		/// </summary>
		public void ApplyChanges(TreeNode aoTreeNode)
		{
			if (aoTreeNode != null)
			{
				DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoTreeNode.Tag;
				if (loProperties != null)
				{
					if (loProperties.View != null)
					{
						((IDbTreeDataView)loProperties.View).ApplyChanges();
					}
				}
			}
			else
			{
				if (moCurrentView != null)
					moCurrentView.ApplyChanges();
			}
		}
		#endregion
		#region ForEach
		
		/// <summary>
		/// Runs the operation on the direct children only, not on deeper descendants; a null node
		/// does nothing.
		/// </summary>
		public void ForEachChild(TreeNode aoTreeNode, DbTreeForEachDelegate aoOperation)
		{
			if (aoTreeNode != null)
			{
				foreach (TreeNode loChildNode in aoTreeNode.Nodes)
				{
					aoOperation(loChildNode);
				}
			}
		}
		#endregion

		#region Public Properties

		[System.ComponentModel.Description("Specifies tool strip where view tool strip items will be shown.")]
		[System.ComponentModel.Category("Behavior")]
		public ToolStrip ToolStrip
		{
			get { return m_tsFormToolStrip; }
			set { m_tsFormToolStrip = value; }
		}
		
		[Category("Behavior")]
		[System.ComponentModel.Description("Specifies System.Windows.Forms.Panel where the view will be placed.")]
		public Panel ViewPanel
		{
			get { return m_pnlViewPanel; }
			set { m_pnlViewPanel = value; }
		}

		[System.ComponentModel.Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
		[System.ComponentModel.Category("Behavior")]
		public MenuStrip MenuStrip
		{
			get { return m_msFormMenuStrip; }
			set { m_msFormMenuStrip = value; }
		}

		/// <summary>
		/// The key must be the view type's full name for ShowView to find the item; registering
		/// again replaces the old item.
		/// </summary>
		public void RegisterMenuItem(string asViewClass, ToolStripItem amiMenuItem)
		{
			m_hstMenuItems[asViewClass] = amiMenuItem;
		}
		
		[Category("Behavior")]
		[System.ComponentModel.Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
		public ToolStripItem DefaultMenuItem
		{
			// The constructor inserts this key with null, so the getter returns null rather than
			// throwing before a default is set.
			get { return m_hstMenuItems["DefaultMenuItem"]; }
			set { m_hstMenuItems["DefaultMenuItem"] = value; }
		}
		#endregion
		


		#region Construction
		
		public DbTreeView()
		{
			InitializeComponent();
			MouseUp += new MouseEventHandler(DbTreeView_MouseUp);
			MouseDown += new MouseEventHandler(DbTreeView_MouseDown);
			this.BeforeExpand += new TreeViewCancelEventHandler(DbTreeView_BeforeExpand);
			this.AfterExpand += new TreeViewEventHandler(DbTreeView_AfterExpand);
			this.BeforeCollapse += new TreeViewCancelEventHandler(DbTreeView_BeforeCollapse);
			this.AfterCollapse += new TreeViewEventHandler(DbTreeView_AfterCollapse);
			BeforeSelect += new TreeViewCancelEventHandler(DbTreeView_BeforeSelect);
			AfterSelect += new TreeViewEventHandler(DbTreeView_AfterSelect);
			// LicenseManager.Validate throws a LicenseException when no valid licence is granted,
			// so the control cannot be constructed without one.
			license = (Licensing.License)LicenseManager.Validate(typeof(XmlTreeView), this);
			// At run time, the licence records the assembly that called this constructor and this
			// library's assembly.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				license.CallingAssembly = Assembly.GetCallingAssembly();
				license.LicensedAssembly = Assembly.GetExecutingAssembly();
			}
			m_hstMenuItems["DefaultMenuItem"] = null;
		}
		
		public DbTreeView(IContainer container) : this()
		{
			// Repeats the assembly recording so the calling assembly is the one that called this
			// overload.
			container.Add(this);
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				license.CallingAssembly = Assembly.GetCallingAssembly();
				license.LicensedAssembly = Assembly.GetExecutingAssembly();
			}
		}

		/// <summary>
		/// Creates the components container that owns the image lists and context menu. The image
		/// list made here is replaced once Structure is set.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DbTreeView));
			m_ilMain = new ImageList(components);
			cmsXmlTreeView = new ContextMenuStrip(components);
			this.SuspendLayout();
			m_ilMain.ColorDepth = ColorDepth.Depth24Bit;
			resources.ApplyResources(m_ilMain, "m_ilMain");
			m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
			cmsXmlTreeView.Name = "cmsXmlTreeView";
			resources.ApplyResources(cmsXmlTreeView, "cmsXmlTreeView");
			this.HelpRequested += new HelpEventHandler(DbTreeView_HelpRequested);
			this.ResumeLayout(false);
		}
		#endregion

		#region Disposing
		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			// Disposing the components container also disposes the image lists created with it,
			// including those made by the Structure setter.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#endregion
		
		/// <summary>
		/// F1 help is passed to the current view; with no view shown, nothing happens.
		/// </summary>
		private void DbTreeView_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (moCurrentView != null)
			{
				moCurrentView.OnViewHelpRequested(hlpevent);
			}
		}
 
	}
}
