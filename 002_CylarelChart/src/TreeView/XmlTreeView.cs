/*
 * Builds a tree of nodes from an XML data element and shows, for the selected node, a view control
 * in a host panel, merging that view's tool strip and menu items into host strips. A structure
 * document maps each data element to a view class by prefix and local name. It also holds image
 * list and font settings, so Structure must be set before TreeData, because TreeData builds nodes
 * only when both are present. AddTreeNode walks the data recursively, creates or reuses a view per
 * element, appends that view's images to the shared image list and stores data, view and image
 * offset in the node's Tag. Selecting a node goes through BeforeSelect, which cancels the change
 * while the current view reports CanSwitch false, and then AfterSelect and HandleNodeSelection.
 * HandleNodeSelection first calls RemoveItems to hand the old view's items back, then merges and
 * shows the new view. The remaining methods recurse over nodes to apply changes, refresh, find
 * nodes, and query or stop background threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Cylarel.TreeView;
namespace Cylarel.Chart.TreeView {
	using System.Windows.Forms;
	using System.Xml;
	/// <summary>
	/// Summary description for XmlTreeView.
	/// </summary>
	/// <remarks>Chart library Xml TreeView componenet</remarks>
	public class XmlTreeView : System.Windows.Forms.TreeView {
		internal static readonly string PARAMETERS_FILENAME = "Parameters.txt";
		private System.ComponentModel.IContainer components;
		private XmlDocument xmlStructure;
		private XmlElement treeData;
		/// <summary>
		/// View whose control is in viewPanel and whose items are merged into the host strips, or
		/// null when none is shown; its CanSwitch value gates every selection change.
		/// </summary>
		private IXmlTreeDataView currentView;
		private ToolStrip toolStrip;
		private Panel viewPanel;
		private MenuStrip menuStrip;
		/// <summary>
		/// Root menu items keyed by view class full name, plus a "DefaultMenuItem" fallback entry;
		/// the view's menu items are merged under the root found here.
		/// </summary>
		private Dictionary<string, ToolStripItem> menuItems = new Dictionary<string, ToolStripItem>();
		/// <summary>
		/// Node that was selected when the current view was last shown; it is passed to ShowView.
		/// </summary>
		private TreeNode previousNode;
		/// <summary>
		/// Shared image list for all nodes; each view's images are appended to it and the node
		/// records the offset at which they start.
		/// </summary>
		private ImageList m_ilMain;
		private ContextMenuStrip m_cmsTreeView;
		/// <summary>
		/// Views declared OneInstance in the structure, keyed by type full name; one control serves
		/// every node of that class and can stay in the panel while moving between such nodes.
		/// </summary>
		private Dictionary<string, IXmlTreeDataView> singleInstances = new Dictionary<string, IXmlTreeDataView>();

		/// <summary>Constructor</summary>
		public XmlTreeView() {
			//InitializeComponent
			this.InitializeComponent();
			this.ContextMenu = new ContextMenu();
			this.MouseUp += new MouseEventHandler(this.OnMouseUp);
			this.MouseDown += new MouseEventHandler(this.OnMouseDown);
			this.BeforeExpand += new TreeViewCancelEventHandler(this.OnBeforeExpand);
			this.AfterExpand += new TreeViewEventHandler(this.OnAfterExpand);
			this.BeforeCollapse += new TreeViewCancelEventHandler(this.OnBeforeCollapse);
			this.AfterCollapse += new TreeViewEventHandler(this.OnAfterCollapse);
			this.BeforeSelect += new TreeViewCancelEventHandler(XmlTreeView_BeforeSelect);
			this.AfterSelect += new TreeViewEventHandler(XmlTreeView_AfterSelect);
			// Seeds the fallback key so the DefaultMenuItem getter and the TryGetValue fallbacks
			// find an entry, which is null until a default is assigned.
			this.menuItems["DefaultMenuItem"] = null;
		}

		/// <summary>Disposes resources</summary>
		/// <param name="disposing">True if object is being disposed</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		///<summary>Required method for designer support</summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlTreeView));
			this.m_ilMain = new System.Windows.Forms.ImageList(this.components);
			this.m_cmsTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// m_ilMain
			// 
			this.m_ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.m_ilMain, "m_ilMain");
			this.m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_cmsTreeView
			// 
			this.m_cmsTreeView.Name = "cmsXmlTreeView";
			resources.ApplyResources(this.m_cmsTreeView, "cmsXmlTreeView");
			this.ContextMenuStrip = this.m_cmsTreeView;
			this.HelpRequested += new HelpEventHandler(this.XmlTreeView_HelpRequested);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Passes the cancelable event to the node's view so the view can veto expansion; nodes
		/// without properties or a view expand freely.
		/// </summary>
		private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e) {
			TreeNode node = e.Node;
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;

			if ( properties != null ) {
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					view.BeforeExpand(e);
				}
			}
		}

		private void OnAfterExpand(object sender, TreeViewEventArgs e) {
			TreeNode node = e.Node;
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;

			if ( properties != null ) {
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					view.AfterExpand();
					// View image indices count from the view's own image list, so the node's
					// ImageShift maps them into the shared list; with a shift of 5 and an
					// ExpandedUnselectedImageIndex of 2 the node shows image 7.
					node.ImageIndex = view.ExpandedUnselectedImageIndex + properties.ImageShift;
					node.SelectedImageIndex = view.ExpandedSelectedImageIndex + properties.ImageShift;
				}
			}
		}

		private void OnBeforeCollapse(object sender, TreeViewCancelEventArgs e) {
			TreeNode node = e.Node;
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;

			if ( properties != null ) {
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					view.BeforeCollapse(e);
				}
			}
		}

		private void OnAfterCollapse(object sender, TreeViewEventArgs e) {
			TreeNode node = e.Node;
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;

			if ( properties != null ) {
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					view.AfterCollapse();
					// Collapsing switches the node back to the view's normal image pair, offset by
					// the same shift.
					node.ImageIndex = view.UnselectedImageIndex + properties.ImageShift;
					node.SelectedImageIndex = view.SelectedImageIndex + properties.ImageShift;
				}
			}
		}

		/// <summary>Before node is selected it is establishing wherther node can switch editing forms</summary>
		private void XmlTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
			// Cancelling here leaves the old node selected and its view in place while that view
			// does not allow switching.
			if ( this.currentView != null && !this.currentView.CanSwitch ) {
				e.Cancel = true;
			}
		}

		/// <summary>Handles selection of a node</summary>
		/// <param name="sender">Object causing event.</param>
		/// <param name="e">Event data</param>
		private void XmlTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
			// A node without a Tag gets the shared empty properties, which HandleNodeSelection
			// treats as "no view" and answers by clearing the panel.
			if ( this.SelectedNode != null ) {
				if ( this.SelectedNode.Tag == null ) {
					this.SelectedNode.Tag = TreeNodeProperties.Empty;
				}

				XmlTreeNodeProperties properties = (XmlTreeNodeProperties)this.SelectedNode.Tag;

				this.HandleNodeSelection(properties);
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					// The view's context menu is attached to the node only while it is selected;
					// SelectNode detaches it again from the old node.
					this.SelectedNode.ContextMenuStrip = view.ContextMenuStrip;
				}
			}
		}

		/// <summary>Handling mouse down</summary>
		/// <param name="sender">Object causing event.</param>
		/// <param name="e">Event data</param>
		private void OnMouseDown(object sender, MouseEventArgs e) {
			// Selects the node under the cursor on any button press, so a right click selects
			// before the context menu opens; clicking empty space sets SelectedNode to null, and
			// nothing changes while the view blocks switching.
			if ( this.currentView == null || this.currentView.CanSwitch ) {
				this.SelectedNode = this.GetNodeAt(this.PointToClient(Cursor.Position));
			}
		}
		/// <summary>Handling mouse up</summary>
		/// <param name="sender">Object causing event.</param>
		/// <param name="e">Event data</param>
		private void OnMouseUp(object sender, MouseEventArgs e) {
			if ( this.currentView == null || this.currentView.CanSwitch ) {
				if ( this.SelectedNode != null ) {
					XmlTreeNodeProperties properties = (XmlTreeNodeProperties)this.SelectedNode.Tag;
					MouseButtons mouseButtons = e.Button;
				}
			}
		}

		/// <summary>Method unregisters node view menu item and tool strip items from menu item and tool strip registered with the view</summary>
		private void RemoveItems() {
			// Precondition: currentView is not null. The view is disposed first, then its merged
			// items are moved back to the strips they came from.
			System.Windows.Forms.ToolStripItem[] items = null;
			int itemIndex = 0;
			this.currentView.DisposeView();
			if ( this.currentView.FormToolStrip != null && this.toolStrip != null ) {
				// Items are gathered into an array first because adding a ToolStripItem to another
				// strip removes it from its current one, which would change the collection being
				// enumerated; the array is sized to the full count and unused slots stay null.
				items = new System.Windows.Forms.ToolStripItem[this.toolStrip.Items.Count];
				itemIndex = 0;
				foreach ( System.Windows.Forms.ToolStripItem item in this.toolStrip.Items ) {
					// Only items tagged with this view's own tool strip are moved, so items the
					// host strip owns stay where they are.
					if ( item.Tag == this.currentView.FormToolStrip ) {
						items[itemIndex++] = item;
					}
				}
				foreach ( System.Windows.Forms.ToolStripItem item in items ) {
					if ( item != null ) {
						this.currentView.FormToolStrip.Items.Add(item);
					}
				}
			}
			if ( this.menuStrip != null && this.currentView.FormMenuStrip != null ) {
				System.Windows.Forms.ToolStripItem rootMenuItem = null;
				// The same root lookup as in HandleNodeSelection: the root registered for the
				// view's class, else the default root.
				if ( !menuItems.TryGetValue(this.currentView.GetType().FullName, out rootMenuItem) ) {
					menuItems.TryGetValue("DefaultMenuItem", out rootMenuItem);
				}
				if ( rootMenuItem != null && rootMenuItem is System.Windows.Forms.ToolStripDropDownItem ) {
					System.Windows.Forms.ToolStripDropDownItem root = (System.Windows.Forms.ToolStripDropDownItem)rootMenuItem;
					items = new System.Windows.Forms.ToolStripItem[root.DropDown.Items.Count];
					itemIndex = 0;
					foreach ( System.Windows.Forms.ToolStripItem item in root.DropDown.Items ) {
						if ( item.Tag == this.currentView.FormMenuStrip ) {
							items[itemIndex++] = item;
						}
					}
					// Items go back under the first item of the view's menu strip, the same
					// drop-down item HandleNodeSelection took them from.
					root = (System.Windows.Forms.ToolStripDropDownItem)this.currentView.FormMenuStrip.Items[0];
					foreach ( System.Windows.Forms.ToolStripItem item in items ) {
						if ( item != null ) {
							root.DropDown.Items.Add(item);
						}
					}
				}
			}
		}

		/// <summary>Handles node selection</summary>
		/// <param name="properties">Properties of tree node associated with the tree node event is caused by</param>
		private void HandleNodeSelection(XmlTreeNodeProperties properties) {
			// Items of the old view are returned only when it allows switching; if it does not,
			// the next block is skipped too and nothing changes.
			if ( this.currentView != null && this.currentView.CanSwitch ) {
				RemoveItems();
			}
			if ( this.currentView == null || this.currentView.CanSwitch ) {
				this.previousNode = this.SelectedNode;
				// Stays empty when no view was shown, so it never matches a real class name below.
				string viewClassName = "";
				bool alreadyInPanel = false;
				if ( this.currentView != null ) {
					viewClassName = this.currentView.GetType().FullName;
					IXmlTreeDataView existing = null;
					// A previous single-instance view is left in the panel so it need not be
					// removed and added again when the new node uses the same class; any other
					// previous view is cleared away.
					this.singleInstances.TryGetValue(viewClassName, out existing);
					if ( existing == null ) {
						this.viewPanel.Controls.Clear();
					} else {
						alreadyInPanel = true;
					}
				} else {
					this.viewPanel.Controls.Clear();
				}

				// Empty properties or a node without a view fall through to the bottom, which
				// leaves the panel empty and currentView null.
				if ( !properties.Equals(TreeNodeProperties.Empty) ) {
					if ( properties.View != null ) {
						this.currentView = (IXmlTreeDataView)properties.View;
						// The single-instance control left in the panel belongs to a different
						// class, so it is removed now.
						if ( alreadyInPanel && viewClassName != this.currentView.GetType().FullName ) {
							this.viewPanel.Controls.Clear();
						}
						if ( this.currentView.FormToolStrip != null && this.toolStrip != null ) {
							System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[this.currentView.FormToolStrip.Items.Count];
							int itemIndex = 0;
							foreach ( System.Windows.Forms.ToolStripItem item in this.currentView.FormToolStrip.Items ) {
								// Each item is tagged with its source strip so RemoveItems can
								// find it later; copying into an array first is needed because
								// AddRange moves the items out of the collection being enumerated.
								item.Tag = this.currentView.FormToolStrip;
								items[itemIndex++] = item;
							}
							this.toolStrip.Items.AddRange(items);
						}
						if ( this.menuStrip != null && this.currentView.FormMenuStrip != null ) {
							System.Windows.Forms.ToolStripItem rootMenuItem = null;
							if ( !menuItems.TryGetValue(this.currentView.GetType().FullName, out rootMenuItem) ) {
								menuItems.TryGetValue("DefaultMenuItem", out rootMenuItem);
							}
							// Menu items are merged only when a root is found and it can hold a
							// drop-down; otherwise the view's menu is not shown at all.
							if ( rootMenuItem != null && rootMenuItem is System.Windows.Forms.ToolStripDropDownItem ) {
								System.Windows.Forms.ToolStripDropDownItem root = (System.Windows.Forms.ToolStripDropDownItem)rootMenuItem;
								// The view's menu strip is expected to hold its items under its
								// first item, which must be a drop-down item.
								System.Windows.Forms.ToolStripDropDownItem viewMenuItems = (System.Windows.Forms.ToolStripDropDownItem)this.currentView.FormMenuStrip.Items[0];
								System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[viewMenuItems.DropDown.Items.Count];
								int itemIndex = 0;
								foreach ( System.Windows.Forms.ToolStripItem item in viewMenuItems.DropDown.Items ) {
									item.Tag = this.currentView.FormMenuStrip;
									items[itemIndex++] = item;
								}
								root.DropDown.Items.AddRange(items);
							}
						}
						((System.Windows.Forms.UserControl)this.currentView).Dock = System.Windows.Forms.DockStyle.Fill;
						// Order of calls: BeforeShowView, adding the control to the panel,
						// ShowView with the node's data and the previous node, then AfterShowView.
						this.currentView.BeforeShowView(false);
						// The control is added unless the same single-instance control is already
						// in the panel.
						if ( !alreadyInPanel || viewClassName != this.currentView.GetType().FullName ) {
							this.viewPanel.Controls.Add((System.Windows.Forms.UserControl)this.currentView);
						}
						this.currentView.ShowView(properties.TreeNodeData, this.previousNode, false);
						this.currentView.AfterShowView(false);
						return;
					}
				}
				// Here no view is shown; only a kept single-instance control still remains, since
				// other cases were cleared above.
				if ( alreadyInPanel ) {
					this.viewPanel.Controls.Clear();
				}
				currentView = null;
				return;
			}
		}

		/// <summary>Gets or sets xml structure, that is, document defining strucure of xml data</summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public XmlDocument Structure {
			get {
				return this.xmlStructure;
			}
			set {
				// A null value is ignored and the old structure stays in place.
				if ( value != null ) {
					bool compliesWithAgreement = false;
					// Reads the company and product attributes and the version of the calling
					// assembly, and throws unless all three equal the fixed values below.
					Assembly assemblyInfo = Assembly.GetCallingAssembly();
					AssemblyName assemblyName = assemblyInfo.GetName();
					AssemblyCompanyAttribute companyInfo = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assemblyInfo, typeof(AssemblyCompanyAttribute));
					AssemblyProductAttribute productInfo = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assemblyInfo, typeof(AssemblyProductAttribute));
					if ( companyInfo.Company == "Cylarel Software" ) {
						if ( productInfo.Product == "Cylarel.Chart" || productInfo.Product == "Cylarel.Chart.Demo" ) {
							if ( assemblyName.Version.Equals(new Version(4, 4, 0, 0)) ) {
								compliesWithAgreement = true;
							}
						}
					}
					if ( !compliesWithAgreement ) {
						throw new System.Exception("Illegal use of the Cylarel.Chart.TreeView componenet");
					}

					this.xmlStructure = value;
					// A new image list replaces the one from InitializeComponent, so images added
					// for an earlier structure are not carried over.
					this.m_ilMain = new System.Windows.Forms.ImageList(this.components);
					XmlElement imageListInfo = (XmlElement)this.xmlStructure.SelectSingleNode("//ImageList");
					System.Windows.Forms.ColorDepth colorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
					int width = 16;
					int height = 16;
					if ( imageListInfo != null ) {
						// ColorDepth must name a ColorDepth member, since Enum.Parse is not
						// guarded here; a missing or non-numeric Width or Height makes int.Parse
						// throw, which is caught and gives 16.
						colorDepth = imageListInfo.HasAttribute("ColorDepth") ? (System.Windows.Forms.ColorDepth)Enum.Parse(typeof(System.Windows.Forms.ColorDepth), imageListInfo.GetAttribute("ColorDepth")) : System.Windows.Forms.ColorDepth.Depth16Bit;
						try {
							width = int.Parse(imageListInfo.GetAttribute("Width"));
						} catch ( System.Exception ) {
							width = 16;
						}
						try {
							height = int.Parse(imageListInfo.GetAttribute("Height"));
						} catch ( System.Exception ) {
							height = 16;
						}
					}
					this.m_ilMain.ColorDepth = colorDepth;
					this.m_ilMain.ImageSize = new System.Drawing.Size(width, height);
					this.m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
					// A blank transparent image fills slot 0, so the first view's images start at
					// offset 1.
					System.Drawing.Bitmap noneImage = new System.Drawing.Bitmap(width, height);
					System.Drawing.Graphics graphicsForNoneImage = System.Drawing.Graphics.FromImage(noneImage);
					System.Drawing.SolidBrush brushForFilling = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent);
					graphicsForNoneImage.FillRectangle(brushForFilling, 0, 0, width, height);
					this.m_ilMain.Images.Add(noneImage, System.Drawing.Color.Transparent);
					brushForFilling.Dispose();
					graphicsForNoneImage.Dispose();
					this.ImageList = this.m_ilMain;

					// The first Font element anywhere in the structure sets the tree font; a null
					// result from ResourceLoader keeps the current font.
					XmlElement fontInfo = (XmlElement)this.xmlStructure.SelectSingleNode("//Font");
					if ( fontInfo != null ) {
						System.Drawing.Font font = ResourceLoader.GetFont(fontInfo);
						if ( font != null ) {
							this.Font = font;
						}
					}
				}
			}
		}

		/// <summary>Gets or sets XmlTreeViews data, that Actual Xml Element with actual data</summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public XmlElement TreeData {
			get {
				return this.treeData;
			}
			set {
				// A null value is ignored; otherwise the same calling-assembly check as in
				// Structure runs before the data is stored.
				if ( value != null ) {
					bool compliesWithAgreement = false;
					Assembly assemblyInfo = Assembly.GetCallingAssembly();
					AssemblyName assemblyName = assemblyInfo.GetName();
					AssemblyCompanyAttribute companyInfo = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assemblyInfo, typeof(AssemblyCompanyAttribute));
					AssemblyProductAttribute productInfo = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assemblyInfo, typeof(AssemblyProductAttribute));
					if ( companyInfo.Company == "Cylarel Software" ) {
						if ( productInfo.Product == "Cylarel.Chart" || productInfo.Product == "Cylarel.Chart.Demo" ) {
							if ( assemblyName.Version.Equals(new Version(4, 4, 0, 0)) ) {
								compliesWithAgreement = true;
							}
						}
					}
					if ( !compliesWithAgreement ) {
						throw new System.Exception("Illegal use of the Cylarel.Chart.TreeView componenet");
					}

					this.treeData = value;
					// Without a structure the data is only stored, and no nodes are built until
					// TreeData is set again after Structure.
					if ( this.treeData != null && this.xmlStructure != null ) {
						// The shown view is disposed and forgotten before the nodes are cleared,
						// so no later selection calls RemoveItems on it.
						if ( this.currentView != null ) {
							this.currentView.DisposeView();
						}

						this.currentView = null;
						this.Nodes.Clear();
						// The comparison is exact and case-sensitive, so ShowRoot must read
						// "True"; "true" builds the children as top-level nodes instead.
						if ( this.xmlStructure.DocumentElement.GetAttribute("ShowRoot") == Boolean.TrueString ) {
							System.Windows.Forms.TreeNode loRootNode = this.AddTreeNode(null, this.treeData);
							if (loRootNode != null)
								loRootNode.Expand();
						} else {
							// Only element children become nodes; text, comments and other node
							// types are skipped.
							foreach ( XmlNode child in this.treeData.ChildNodes ) {
								if ( child.NodeType == XmlNodeType.Element ) {
									this.AddTreeNode(null, (XmlElement)child);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>Building TreeNode object based on XmlElement current property</summary>
		public System.Windows.Forms.TreeNode AddTreeNode(System.Windows.Forms.TreeNode parent, XmlElement dataNode) {
			System.Windows.Forms.TreeNode newNode = null;
			// An element marked with this attribute as "True" is left out with its whole subtree,
			// and null is returned.
			if ( dataNode.GetAttribute("Cylarel.Chart.TreeView.Skip") != Boolean.TrueString ) {
				newNode = new TreeNode();
				IXmlTreeDataView view = null;
				bool weHaveTofindView = true;
				// A view supplied by the parent view's indexer for this element takes precedence
				// over the structure lookup, and viewHolderNode then stays null.
				if ( parent != null ) {
					XmlTreeNodeProperties parentProp = (XmlTreeNodeProperties)parent.Tag;
					if ( parentProp != null && parentProp.View != null && ((IXmlTreeDataView)parentProp.View)[dataNode] != null ) {
						view = (IXmlTreeDataView)((IXmlTreeDataView)parentProp.View)[dataNode];
						view.InitiateView(dataNode, newNode, false);
						weHaveTofindView = false;
					}
				}
				XmlElement viewHolderNode = null;
				if ( weHaveTofindView ) {
					// A TreeNode entry matching both prefix and local name wins; if none exists,
					// the first entry matching only the local name is used.
					viewHolderNode = (XmlElement)this.xmlStructure.SelectSingleNode("//TreeNode[@Prefix='" + dataNode.Prefix + "' and @LocalName='" + dataNode.LocalName + "']");
					if ( viewHolderNode == null ) {
						viewHolderNode = (XmlElement)this.xmlStructure.SelectSingleNode("//TreeNode[@LocalName='" + dataNode.LocalName + "']");
					}
					if ( viewHolderNode != null ) {
						string viewClassName = viewHolderNode.GetAttribute("ViewClass");
						if ( viewClassName.Trim() != string.Empty ) {
							// Without OneInstance, every node gets a new view instance;
							// Type.GetType needs a name it can resolve, and a name that does not
							// resolve throws TypeLoadException.
							if ( viewHolderNode.GetAttribute("OneInstance") != Boolean.TrueString ) {
								Type viewClassType = Type.GetType(viewClassName);
								if ( viewClassType != null ) {
									view = (IXmlTreeDataView)Activator.CreateInstance(viewClassType);
									view.InitiateView(dataNode, newNode, false);
								} else {
									throw new System.TypeLoadException("Couldn't find " + viewClassName + " class definition.");
								}
							} else {
								// With OneInstance, all nodes of the class share one view;
								// InitiateView still runs for each node with that node's element
								// and tree node.
								Type viewClassType = Type.GetType(viewClassName);
								if ( viewClassType != null ) {
									this.singleInstances.TryGetValue(viewClassType.FullName, out view);
									if ( view == null ) {
										view = (IXmlTreeDataView)Activator.CreateInstance(viewClassType);
										view.InitiateView(dataNode, newNode, false);
										this.singleInstances[viewClassType.FullName] = view;
									} else {
										view.InitiateView(dataNode, newNode, false);
									}
								} else {
									throw new System.TypeLoadException("Couldn't find " + viewClassName + " class definition.");
								}

							}
						}
					}
				}
				// Stays -1 when the node has no view or its view has no images, and is stored as
				// the node's ImageShift.
				int globalStartPosition = -1;
				// Only a node with a view is attached to the tree; a node without one gets the
				// element name as text, and its children are built under it while it stays
				// detached.
				if ( view != null ) {
					if ( parent == null ) {
						this.Nodes.Add(newNode);
					} else {
						parent.Nodes.Add(newNode);
					}
					newNode.Text = view.ViewName;
					newNode.ImageIndex = -1;
					newNode.SelectedImageIndex = -1;
					List<Bitmap> images = view.ViewImages;
					if ( images != null ) {
						// The offset is the list count before appending; if the list holds 1 image
						// and the view has 3, they take slots 1 to 3 and an UnselectedImageIndex
						// of 0 becomes 1.
						globalStartPosition = this.m_ilMain.Images.Count;
						foreach ( Image image in images ) {
							this.m_ilMain.Images.Add(image);
						}
						newNode.ImageIndex = view.UnselectedImageIndex + globalStartPosition;
						newNode.SelectedImageIndex = view.SelectedImageIndex + globalStartPosition;
					}
				} else {
					newNode.Text = dataNode.LocalName;
				}
				// The node was passed to InitiateView, so its Tag is set here only if it is still
				// empty.
				if ( newNode.Tag == null ) {
					XmlTreeNodeProperties properties = new XmlTreeNodeProperties(dataNode, viewHolderNode, view, globalStartPosition);
					newNode.Tag = properties;
				}

				// Children are built after the Tag is set, so their parent-view lookup above finds
				// this node's view.
				foreach ( XmlNode child in dataNode.ChildNodes ) {
					if ( child.NodeType == XmlNodeType.Element ) {
						this.AddTreeNode(newNode, (XmlElement)child);
					}
				}
			}
			return newNode;
		}

		/// <summary>Refreshes node</summary>
		/// <param name="node">Node to refresh</param>
		/// <param name="recursively">True, when refresh is to be recursive</param>
		/// <param name="recounteImages">True, when images are to be recounted</param>
		/// <param name="force">True when form is to be forced to redisplay</param>
		public void FireRefresh(System.Windows.Forms.TreeNode node, bool recursively, bool recounteImages, bool force) {
			// Re-initiates the node's view with the refresh flag and resets the text; nodes
			// without properties or a view are still recursed into when asked.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
			if ( properties != null ) {
				XmlElement dataNode = properties.TreeNodeData;
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				if ( view != null ) {
					view.InitiateView(dataNode, node, true);
					node.Text = view.ViewName;
					if ( recounteImages ) {
						node.ImageIndex = -1;
						node.SelectedImageIndex = -1;
						List<Bitmap> images = view.ViewImages;
						if ( images != null ) {
							// Images overwrite the slots from ImageShift onward, one per image, so
							// refreshing does not grow the list; with a shift of 4 and two images,
							// slots 4 and 5 are replaced by copies resized to the list's image
							// size.
							int startPos = properties.ImageShift;
							int i = 0;
							Bitmap buff;
							foreach ( Image image in images ) {
								buff = new Bitmap(image, this.m_ilMain.ImageSize);
								this.m_ilMain.Images[startPos + (i++)] = buff;
							}
							// The node's expanded state decides whether the normal or the expanded
							// image pair is applied.
							if ( !node.IsExpanded ) {
								node.ImageIndex = view.UnselectedImageIndex + properties.ImageShift;
								node.SelectedImageIndex = view.SelectedImageIndex + properties.ImageShift;
							} else {
								node.ImageIndex = view.ExpandedUnselectedImageIndex + properties.ImageShift;
								node.SelectedImageIndex = view.ExpandedSelectedImageIndex + properties.ImageShift;
							}
						}
					}
					// Only the top call can force a redisplay, because the recursive calls below
					// always pass false for force.
					if ( force ) {
						view.ShowView(dataNode, true);
					}
				}
			}
			if ( recursively ) {
				foreach ( TreeNode child in node.Nodes ) {
					this.FireRefresh(child, recursively, recounteImages, false);
				}
			}
		}

		/// <summary>Selects node</summary>
		/// <param name="node">Node to be selected</param>
		public void SelectNode(System.Windows.Forms.TreeNode node) {
			// The old node loses its view context menu before the selection moves.
			if ( this.SelectedNode != null ) {
				this.SelectedNode.ContextMenuStrip = null;
			}
			bool alreadySelected = this.SelectedNode == node;
			this.SelectedNode = node;
			if ( node != null ) {
				// Calls the selection handler directly, because assigning the same SelectedNode,
				// or any node before the tree has a handle, does not raise AfterSelect.
				if ( alreadySelected || !this.IsHandleCreated ) {
					this.XmlTreeView_AfterSelect(node, null);
				}
			} else if ( this.currentView != null ) {
				this.RemoveItems();
				this.currentView = null;
			}
		}

		/// <summary>Method commits changes to the underlying xml data</summary>
		/// <param name="node">Node that commits data changes</param>
		/// <param name="refreshTree">True, when tree has to be refreshed</param>
		/// <param name="level">Tree level of recursion</param>
		public void ApplyChanges(System.Windows.Forms.TreeNode node, bool refreshTree, params int[] level) {
			// The outer call passes no level and starts at 0; recursive calls pass their depth, so
			// only the outermost call reselects at the end.
			int startlevel = level.Length > 0 ? level[0] : 0;
			if ( node != null ) {
				XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
				if ( properties != null ) {
					IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
					if ( view != null ) {
						// A node's view applies its changes before its children do, while the
						// refresh below runs after them.
						view.ApplyChanges();
					}
				}
			}
			TreeNodeCollection nodes;
			// A null node stands for the whole tree: no view of its own, and its children are the
			// top-level nodes.
			if ( node == null ) {
				nodes = this.Nodes;
			} else {
				nodes = node.Nodes;
			}
			foreach ( TreeNode child in nodes ) {
				this.ApplyChanges(child, refreshTree, startlevel + 1);
			}
			if ( node != null ) {
				if ( refreshTree ) {
					// Refreshes only this node, with images recounted and redisplay forced; each
					// descendant refreshes itself in its own recursive call.
					this.FireRefresh(node, false, true, true);
				}
			}
			// Re-running the selection handler returns and re-merges the items of the selected
			// node's view and shows it again with the updated data.
			if ( startlevel == 0 && this.SelectedNode != null ) {
				this.HandleNodeSelection((XmlTreeNodeProperties)this.SelectedNode.Tag);
			}
		}

		/// <summary>Method returns true of any node within sub tree has a background thread running</summary>
		/// <param name="node">Starting tree node</param>
		/// <returns>True if thread is running</returns>
		public bool NodeHasBackgroundThread(System.Windows.Forms.TreeNode node) {
			// Checks the node first, then searches its children depth-first and stops at the first
			// hit; a leaf without a running thread gives false.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
			if ( properties != null && properties.View != null && properties.View.HasBackgroundThread ) {
				return true;
			}
			bool hasThread = false;
			foreach ( TreeNode child in node.Nodes ) {
				if ( hasThread = this.NodeHasBackgroundThread(child) ) {
					break;
				}
			}
			return hasThread;
		}

		/// <summary>Returns true if any node within whole treeview has background thread running</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public bool HasBackgroundThread {
			get {
				bool hasThread = false;
				// Stops at the first top-level subtree that reports a running thread.
				foreach ( TreeNode node in this.Nodes ) {
					hasThread = this.NodeHasBackgroundThread(node);
					if ( hasThread ) {
						break;
					}
				}
				return hasThread;
			}
		}

		/// <summary>Method shuts down background thread of any node that has one within sub-tree</summary>
		/// <param name="node">Starting node</param>
		public void StopBackgroundThread(System.Windows.Forms.TreeNode node) {
			// Unlike the check above, this visits every node in the subtree and stops each running
			// thread.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
			if ( properties != null && properties.View != null && properties.View.HasBackgroundThread ) {
				properties.View.StopBackgroundThread();
			}
			foreach ( TreeNode child in node.Nodes ) {
				this.StopBackgroundThread(child);
			}
		}
		/// <summary>Method shuts down background thread of any node that has one within whole treeview</summary>
		public void StopBackgroundThread() {
			foreach ( TreeNode child in this.Nodes ) {
				this.StopBackgroundThread(child);
			}
		}

		/// <summary>Method returns true of any node within sub tree has a modified data</summary>
		/// <param name="node">Starting tree node</param>
		/// <returns>True if any tree node has modified data</returns>
		public bool NodeDataChanged(System.Windows.Forms.TreeNode node) {
			// Same depth-first search with early stop as NodeHasBackgroundThread, using the view's
			// DataChanged flag.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
			if ( properties != null && properties.View != null && properties.View.DataChanged ) {
				return true;
			}
			bool changed = false;
			foreach ( TreeNode child in node.Nodes ) {
				if ( changed = this.NodeDataChanged(child) ) {
					break;
				}
			}
			return changed;
		}
		/// <summary>Returns true if any node within whole treeview has modified data</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public bool DataChanged {
			get {
				bool changed = false;
				foreach ( TreeNode node in this.Nodes ) {
					changed = this.NodeDataChanged(node);
					if ( changed ) {
						break;
					}
				}
				return changed;
			}
		}

		/// <summary>Gets tree node that holds the passed data node</summary>
		/// <param name="parentNode">Root node to search with</param>
		/// <param name="dataNode">Xml node that data to search for</param>
		/// <returns>Tree node, null, if tree node not found</returns>
		public System.Windows.Forms.TreeNode GetNode(System.Windows.Forms.TreeNode parentNode, XmlElement dataNode) {
			// Depth-first search that returns the first node whose stored element equals dataNode,
			// or null.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)parentNode.Tag;
			if ( properties != null && properties.TreeNodeData != null && properties.TreeNodeData.Equals(dataNode) ) {
				return parentNode;
			} else {
				System.Windows.Forms.TreeNode returnNode = null;
				foreach ( TreeNode child in parentNode.Nodes ) {
					if ( (returnNode = GetNode(child, dataNode)) != null ) {
						break;
					}
				}
				return returnNode;
			}
		}
		/// <summary>Gets tree node that holds the passed data node</summary>
		/// <param name="dataNode">Xml node that data to search for</param>
		/// <returns>Tree node, null, if tree node not found</returns>
		public System.Windows.Forms.TreeNode GetNode(XmlElement dataNode) {
			// Searches the top-level subtrees in order and returns the first match.
			System.Windows.Forms.TreeNode returnNode = null;
			foreach ( TreeNode parentNode in this.Nodes ) {
				if ( (returnNode = GetNode(parentNode, dataNode)) != null ) {
					break;
				}
			}
			return returnNode;
		}

		/// <summary>Gets tree node view that is displayed by the node that holds the passed data node</summary>
		/// <param name="parentNode">Root node to search with</param>
		/// <param name="dataNode">Xml node that data to search for</param>
		/// <returns>View</returns>
		public IXmlTreeDataView GetView(System.Windows.Forms.TreeNode parentNode, XmlElement dataNode) {
			// Null when no node in the subtree holds the element.
			IXmlTreeDataView view = null;
			System.Windows.Forms.TreeNode node = this.GetNode(parentNode, dataNode);
			if ( node != null ) {
				XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
				view = (IXmlTreeDataView)properties.View;
			}
			return view;
		}
		/// <summary>Replaces view tahat resides at tree node that holds specific data with new view</summary>
		/// <param name="parentNode">Parent tree node to conduct search with</param>
		/// <param name="old">Xml pata that view holds</param>
		/// <param name="actual">Xml data that replaced view would hold</param>
		public void ReplaceViewElement(System.Windows.Forms.TreeNode parentNode, XmlElement old, XmlElement actual) {
			// Only the found node's view is re-initiated and its stored element replaced;
			// children, text and images stay as they are until FireRefresh is called.
			System.Windows.Forms.TreeNode node = this.GetNode(parentNode, old);
			if ( node != null ) {
				XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
				IXmlTreeDataView view = (IXmlTreeDataView)properties.View;
				view.InitiateView(actual, node, false);
				properties.TreeNodeData = actual;
			}
		}

		/// <summary>Recursive part of scheme</summary>
		/// <param name="node">Node parent that iterates views to be disposed</param>
		private void InnerCleanResources(System.Windows.Forms.TreeNode node) {
			// Disposes each view control in the subtree and empties the node's properties and Tag,
			// so later handlers see the node as having no properties.
			XmlTreeNodeProperties properties = (XmlTreeNodeProperties)node.Tag;
			if ( properties != null ) {
				if ( properties.View != null ) {
					((System.Windows.Forms.UserControl)properties.View).Dispose();
				}
				properties.View = null;
				properties.TreeNodeData = null;
				node.Tag = null;
			}

			foreach ( TreeNode child in node.Nodes ) {
				this.InnerCleanResources(child);
			}
		}

		#region -> Handling Views
		/// <summary>Var holds value of menu tool strip that contains view menu strip item</summary>
		[Category("Behavior")]
		[Description("Specifies tool strip where view tool strip items will be shown.")]
		public ToolStrip ToolStrip {
			get {
				return this.toolStrip;
			}
			// When null, views' tool strip items are not merged.
			set {
				this.toolStrip = value;
			}
		}
		/// <summary>Var holds value of Panel where views will be placed</summary>
		[Description("Specifies System.Windows.Forms.Panel where the view will be placed.")]
		[Category("Behavior")]
		public Panel ViewPanel {
			get {
				return this.viewPanel;
			}
			// Must be set before any selection, because HandleNodeSelection clears this panel's
			// controls without a null check.
			set {
				this.viewPanel = value;
			}
		}
		/// <summary>Var holds value of menu tool strip that contains view menu strip item</summary>
		[Category("Behavior")]
		[Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
		public MenuStrip MenuStrip {
			get {
				return this.menuStrip;
			}
			// When null, views' menu items are not merged.
			set {
				this.menuStrip = value;
			}
		}
		/// <summary>Method registers menu item that represents menu strip that will be shown when view is displayed</summary>
		/// <param name="viewClassFullName">View class to associtate menu item with</param>
		/// <param name="toolStripItem">Menu item to register</param>
		public void RegisterMenuItem(string viewClassFullName, ToolStripItem toolStripItem) {
			// The key has to equal the view's GetType().FullName; a later call for the same key
			// replaces the item.
			this.menuItems[viewClassFullName] = toolStripItem;
		}
		/// <summary>Var holds value of tool strip item that represents default tool strip item that will be shown when view is displayed</summary>
		[Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
		[Category("Behavior")]
		public ToolStripItem DefaultMenuItem {
			get {
				// The key is seeded in the constructor, so this returns null rather than throwing
				// before a default is assigned.
				return this.menuItems["DefaultMenuItem"];
			}
			set {
				this.menuItems["DefaultMenuItem"] = value;
			}
		}
		/// <summary>Method handles display of view specific help</summary>
		private void XmlTreeView_HelpRequested(object sender, HelpEventArgs e) {
			// Help requests go to the shown view and are ignored when no view is shown.
			if ( this.currentView != null ) {
				this.currentView.OnViewHelpRequested(e);
			}
		}
		#endregion

		/// <summary>Var holds value of current view displayed</summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IXmlTreeDataView CurrentView {
			get { return this.currentView; }
		}
	}
}
