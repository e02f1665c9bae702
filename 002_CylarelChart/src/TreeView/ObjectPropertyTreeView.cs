/*
 * Builds a Windows Forms tree from any object graph by reflection, using an XML document whose
 * TreeNode elements, matched on ClassName against a type's full name, decide which objects get a
 * node and which view control class displays them. Structure must be assigned before TreeData,
 * because only the TreeData setter fills the tree and it does so only once a structure exists.
 * Every node's Tag carries an ObjectPropertyTreeNodeProperties holding its data, XML element, view
 * and image offset. Selecting a node runs SelectView, which docks the node's view into ViewPanel
 * and merges the view's tool strip and menu items into the host strips. ResetFormMenuItems moves
 * those items back when the view is left, and views marked OneInstance are shared through
 * viewsData.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using Cylarel.TreeView;

namespace Cylarel.Chart.TreeView
{
    /// <summary>
    /// Tree view that builds its nodes from a data object using an XML structure
    /// and shows the view of the selected node in a panel.
    /// </summary>
	public class ObjectPropertyTreeView : System.Windows.Forms.TreeView
	{		
		internal static readonly string TreeViewAssemblyString2 = "Parameters.txt";

		/// <summary>
		/// XML that drives node creation, the image list settings and the font. It is replaced only
		/// by a non-null value.
		/// </summary>
		private System.Xml.XmlDocument structure;
		private object treeData;
		/// <summary>
		/// View currently docked in viewPanel and owning the merged strip items, or null when no
		/// view is shown. Its CanSwitch value decides whether the selection may move.
		/// </summary>
		private IObjectPropertyTreeDataView myView;
		/// <summary>
		/// Records the node that was last shown through SelectView.
		/// </summary>
		private System.Windows.Forms.TreeNode activeNode;
		private System.Windows.Forms.ToolStrip strip;
		private System.Windows.Forms.Panel viewPanel;
		private System.Windows.Forms.MenuStrip menuStrip;
		/// <summary>
		/// Maps a view type's full name to the host menu item whose drop-down receives that view's
		/// menu items. The "DefaultMenuItem" key is the fallback for types that are not registered.
		/// </summary>
		private Dictionary<string, ToolStripItem> menuItems = new Dictionary<string, ToolStripItem>();
		/// <summary>
		/// Views created for OneInstance XML entries, keyed by type full name, so every node of
		/// that class reuses one control.
		/// </summary>
		private Dictionary<string, IObjectPropertyTreeDataView> viewsData = new Dictionary<string, IObjectPropertyTreeDataView>();
		private IViewFactory viewFactory;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Image list shown by the tree. It is rebuilt when Structure is set, slot 0 holds a blank
		/// bitmap, and each view's bitmaps are appended as its nodes are added.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		
		public ObjectPropertyTreeView():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// All expand, collapse and select events are routed to the node's view through the Tag
			// properties, so a node without a Tag is simply ignored by these handlers.
			this.MouseUp += new MouseEventHandler(MouseUpHandler);
			this.MouseDown += new MouseEventHandler(MouseDownHandler);
			this.BeforeExpand += new TreeViewCancelEventHandler(this.FiredBeforeExpand);			
			this.AfterExpand += new TreeViewEventHandler(this.FiredAfterExpand);
			this.BeforeCollapse += new TreeViewCancelEventHandler(this.FiredBeforeCollapse);						
			this.AfterCollapse += new TreeViewEventHandler(this.FiredAfterCollapse);
			this.BeforeSelect += new TreeViewCancelEventHandler(this.FiredBeforeSelect);			
			this.AfterSelect += new TreeViewEventHandler(this.FiredAfterSelect);						
			
            // Seeds the fallback key so the DefaultMenuItem getter does not throw
            // KeyNotFoundException before a default has been assigned.
            this.menuItems["DefaultMenuItem"] = null;
		}
		
		public ObjectPropertyTreeView(IContainer c) : this()
		{
			// Registers the control with the container so it is disposed together with the
			// container.
			c.Add(this);
		}
		
		/// <summary>
		/// Lets the node's view react before expansion, and it may cancel it through e.Cancel.
		/// Placeholder "..." nodes have a null Tag and are skipped.
		/// </summary>
		private void FiredBeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			TreeNode node = e.Node;
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;												
			if(properties != null)
			{
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;
			
				if(view != null) 
				{ 
					view.BeforeExpand(e); 
				}
			}
		}
		
		private void FiredAfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode node = e.Node;
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;				
			if(properties != null)
			{
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;								
			
				if(view != null) 
				{ 
					view.AfterExpand();
					// View image indices are relative to the view's own bitmaps, and ImageShift is
					// where those were appended. For example, with a shift of 5 and an
					// ExpandedUnselectedImageIndex of 2, the node uses image 7.
					node.ImageIndex = view.ExpandedUnselectedImageIndex + properties.ImageShift;
					node.SelectedImageIndex = view.ExpandedSelectedImageIndex + properties.ImageShift;
				}
			}			
		}
		
		private void FiredBeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			TreeNode node = e.Node;
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;																
			if(properties != null)
			{
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;
				
				if(view != null) 
				{ 
					view.BeforeCollapse(e);
				}
			}			
		}
				
		private void FiredAfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode node = e.Node;
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;				
			if(properties != null)
			{
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;
			
				if(view != null) 
				{ 
					view.AfterCollapse();
					// Restores the collapsed images, using the same offset arithmetic as after
					// expansion.
					node.ImageIndex = view.UnselectedImageIndex + properties.ImageShift;
					node.SelectedImageIndex = view.SelectedImageIndex + properties.ImageShift;
				}
			}						
		}
				
		/// <summary>
		/// While the shown view reports CanSwitch as false, every selection change is vetoed, so
		/// the user stays on the current view.
		/// </summary>
		private void FiredBeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if(myView != null && !myView.CanSwitch)
			{
				e.Cancel = true;
			}
		}		
		
		private void FiredAfterSelect(object sender, TreeViewEventArgs e)
		{			
			if(this.SelectedNode != null)
			{				
				// Untagged nodes, such as the "..." placeholders, get TreeNodeProperties.Empty,
				// which SelectView treats as a node with no view.
				if(this.SelectedNode.Tag == null)
				{
					this.SelectedNode.Tag = TreeNodeProperties.Empty;
				}
				
				SelectView(this.SelectedNode);
				
				ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)this.SelectedNode.Tag;																
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;
								
				if(view != null)
				{
					// The node's context menu comes from its view and is cleared again by
					// SelectNode when another node is chosen.
					this.SelectedNode.ContextMenuStrip = view.ContextMenuStrip; 
				}
			}
		}		
		
		private void MouseDownHandler(object sender, MouseEventArgs e)
		{
			// Selects the node under the pointer for any mouse button, including the right one, so
			// a context menu opens for the node it belongs to. Clicking empty space sets
			// SelectedNode to null.
			if(myView == null || myView.CanSwitch)
			{
				// Forse a mouse click to select a node
				this.SelectedNode = this.GetNodeAt(this.PointToClient(Cursor.Position));
			}			
		}
		
		private void MouseUpHandler(object sender, MouseEventArgs e)
		{
			if(myView == null || myView.CanSwitch)
			{
				if(SelectedNode != null)
				{
					ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)SelectedNode.Tag;																
				}					
			}			
		}

        /// <summary>
        /// Detaches myView and requires it to be non-null, which every caller checks first. Shared
        /// views apply their edits, the view is told to dispose, and the items that SelectView
        /// tagged with the view's strips are moved back. Adding a ToolStripItem to another
        /// collection removes it from its current owner, which is how the host strips get emptied.
        /// </summary>
        private void ResetFormMenuItems()
        {
            ToolStripItem[] items = null;
            int index = 0;
            // Only views registered in viewsData, the OneInstance ones, have ApplyChanges called
            // here.
            if (viewsData.ContainsKey(myView.GetType().FullName))
            {
                myView.ApplyChanges();
            }

            myView.DisposeView();

            if (this.myView.FormToolStrip != null && this.strip != null)
            {
                // Remove all myView Items
                items = new ToolStripItem[strip.Items.Count];
                index = 0;
                foreach (ToolStripItem item in strip.Items)
                {
                    if (item.Tag == this.myView.FormToolStrip)
                    {
                        items[index++] = item;
                    }                    
                }

                foreach (ToolStripItem item in items)
                {
                    if (item != null) this.myView.FormToolStrip.Items.Add(item);
                }
            }

            ToolStripItem curMenuItem = null;
            if (this.menuStrip != null && this.myView.FormMenuStrip != null)
            {
                curMenuItem = null;
                // Uses the same lookup as SelectView, per view type with a fallback to the
                // default, so items return from the same drop-down they were put into.
                if (!this.menuItems.TryGetValue(myView.GetType().FullName,out curMenuItem))
                    this.menuItems.TryGetValue("DefaultMenuItem", out curMenuItem);

                if (curMenuItem != null && curMenuItem is ToolStripDropDownItem)
                {
                    ToolStripDropDownItem itemDD = (ToolStripDropDownItem)curMenuItem;
                    
                    items = new ToolStripItem[itemDD.DropDown.Items.Count];
                    index = 0;
                    foreach (ToolStripItem item in itemDD.DropDown.Items)
                    {
                        if (item.Tag == this.myView.FormMenuStrip)
                        {
                            items[index++] = item;
                        }                        
                    }

                    // The items go back under the first item of the view's own menu strip, which
                    // is where SelectView took them from.
                    ToolStripDropDownItem mainMenuItemDD = (ToolStripDropDownItem)this.myView.FormMenuStrip.Items[0];

                    foreach (ToolStripItem item in items)
                    {
                        if (item != null) mainMenuItemDD.DropDown.Items.Add(item);
                    }
                }
            }


        }

		/// <summary>
		/// Shows the node's view in viewPanel. It detaches the previous view, decides whether the
		/// panel must be cleared, merges the new view's strip and menu items, and then calls
		/// BeforeShowView, adds the control, and calls ShowView and AfterShowView in that order.
		/// viewPanel must be set before any node is selected.
		/// </summary>
		private void SelectView(TreeNode selNode)
		{						
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)selNode.Tag;												
			
			if(myView != null && !myView.CanSwitch)
			{
                // Logically it should not have gotten here
                // If BeforeSelect event gets thrown this if should be true
                return; 
			}
            
            // Gives the old view's strip and menu items back before the new view adds its own, so
            // the host strips never hold both sets.
            if(myView != null && myView.CanSwitch)
			{
                ResetFormMenuItems();
            }
			
			if(myView == null || myView.CanSwitch)
			{								
				// Update ViewGrid from current view								
				activeNode = this.SelectedNode;					

                string viewClass = "";
                bool check = false;
                // check becomes true only when the previous view is a shared OneInstance view. In
                // that case the panel is left untouched, so the same control can stay docked if
                // the new node uses the same class.
                if (myView != null)
                {
                    viewClass = myView.GetType().FullName;

                    IObjectPropertyTreeDataView view = null;
                    viewsData.TryGetValue(viewClass, out view);
                    if (view == null)
                    {
                        viewPanel.Controls.Clear();
                    }
                    else
                    {
                        check = true;
                    }
                }
                else
                {
                    viewPanel.Controls.Clear();
                }
				
				// A tagged node whose properties equal TreeNodeProperties.Empty shows nothing and
				// leaves myView as null.
				if(!properties.Equals(TreeNodeProperties.Empty))
				{
					if(properties.View != null)
					{
						// Update current view with nodes View data
						myView = (IObjectPropertyTreeDataView)properties.View;                        

                        // The previous view was shared, but the new one is of another class, so
                        // the old control is removed from the panel.
                        if (check && viewClass != myView.GetType().FullName)
                        {
                            viewPanel.Controls.Clear();
                        }

                        if (myView.FormToolStrip != null && strip != null)
                        {
                            
                            ToolStripItem[] _items = new ToolStripItem[myView.FormToolStrip.Items.Count];                            
                            
                            int _i = 0;

                            foreach (ToolStripItem item in myView.FormToolStrip.Items)
                            {
                                // Each item is tagged with its source strip so ResetFormMenuItems
                                // can find it later. The copy to an array is needed because
                                // AddRange moves the items out of the view's strip.
                                item.Tag = myView.FormToolStrip;                                
                                _items[_i++] = item;
                            }
                            strip.Items.AddRange(_items);
                        }

                        
                        ToolStripItem curMenuItem = null;
                        if (menuStrip != null && myView.FormMenuStrip != null)
                        {
                            curMenuItem = null;
                            if (!this.menuItems.TryGetValue(myView.GetType().FullName, out curMenuItem))
                                this.menuItems.TryGetValue("DefaultMenuItem", out curMenuItem);

                            if (curMenuItem != null && curMenuItem is ToolStripDropDownItem)
                            {
                                ToolStripDropDownItem itemDD = (ToolStripDropDownItem)curMenuItem;
                                // Menu items are always taken from the drop-down of the first item
                                // of the view's FormMenuStrip. They are added only when the target
                                // host item is a ToolStripDropDownItem.
                                ToolStripDropDownItem mainMenuItemDD = (ToolStripDropDownItem)myView.FormMenuStrip.Items[0];

                                ToolStripItem[] _items = new ToolStripItem[mainMenuItemDD.DropDown.Items.Count];

                                int _i = 0;
                                foreach (ToolStripItem item in mainMenuItemDD.DropDown.Items)
                                {
                                    item.Tag = myView.FormMenuStrip;
                                    _items[_i++] = item;
                                }
                                itemDD.DropDown.Items.AddRange(_items);
                            }
                        }

                        ((UserControl)myView).Visible = true;
						((UserControl)myView).Dock = DockStyle.Fill;
						// Calling BeforeShowView before the control is added and ShowView after it
						// lets the view prepare before it appears and then load the node data.
						myView.BeforeShowView(false);
                        // The control is added unless the same shared view is already docked. This
                        // avoids adding the same control twice.
                        if (!check || viewClass != myView.GetType().FullName)
						{
							viewPanel.Controls.Add((UserControl)myView);
						}
                        // The view receives the node's data object and the node itself, and false
                        // marks this as a normal show rather than a refresh.
                        myView.ShowView(properties.TreeNodeData, selNode, false);
						myView.AfterShowView(false);												
					}
					else
					{
						// A node that has properties but no view shows nothing. The panel was
						// already cleared above unless a shared view stayed docked.
						myView = null;
						return;
					}
				} // if(!properties.Equals(TreeNodeProperties.Empty))
				else
				{	
					myView = null;
				}
			} // if(myView == null || myView.CanSwitch)
		}
		#region Properties

		/// <summary>
		/// Optional factory that AddTreeNode asks first for each ViewClass name. When it returns
		/// null, the type is created through reflection.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public IViewFactory ViewFactory
		{
			get { return this.viewFactory; }
			set { this.viewFactory = value; }
		}
		
		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Xml.XmlDocument Structure
		{
			get { return this.structure; }
			set {
                // Assigning null is ignored and keeps the existing structure.
                if (value != null)
                {
                    bool checkOk = false;
                    // The value is accepted only when the calling assembly's company, product and
                    // version attributes match fixed values. In every other case an exception is
                    // thrown and the structure is not stored.
                    Assembly asm = Assembly.GetCallingAssembly();
                    AssemblyName asmName = asm.GetName();

                    AssemblyCompanyAttribute asmComp = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute));
                    AssemblyProductAttribute asmProd = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));

                    if (asmComp.Company == "Cylarel Software")
                    {
                        if (asmProd.Product == "Cylarel.Chart" || asmProd.Product == "Cylarel.Chart.Demo")
                        {
                            if (asmName.Version.Equals(new Version("4.4.0.0")))
                            {                                
                                checkOk = true;                                
                            }
                        }
                    }

                    if (!checkOk)
                    {
                        throw new System.Exception("Illegal use of the Cylarel.Chart.TreeView componenet");
                    } 

				this.structure = value;
				
				// Create ImageList by getting image list values from the XML file
				imageList1 = new System.Windows.Forms.ImageList(this.components);
				System.Xml.XmlElement imgXml = (System.Xml.XmlElement)structure.SelectSingleNode("//ImageList");
				ColorDepth cDepth = ColorDepth.Depth16Bit;
				int width = 16, height = 16;
				if(imgXml != null)
				{
					// An unknown ColorDepth name makes Enum.Parse throw, which is not caught. A
					// missing or non-numeric Width or Height falls back to 16, so Width="abc"
					// gives 16.
					cDepth = (imgXml.HasAttribute("ColorDepth") ? (ColorDepth)Enum.Parse(typeof(ColorDepth),imgXml.GetAttribute("ColorDepth")) : ColorDepth.Depth16Bit);
					try { width = System.Int32.Parse(imgXml.GetAttribute("Width")); } catch(Exception)  { width = 16; };
					try { height = System.Int32.Parse(imgXml.GetAttribute("Height")); } catch(Exception)  { height = 16; }
				}
				imageList1.ColorDepth = cDepth;
				imageList1.ImageSize = new Size(width,height);
				imageList1.TransparentColor = Color.Transparent;
                
                // The list always starts with a fully transparent bitmap of the configured size.
                // The bitmaps of the first view therefore start at index 1, never at 0.
                Bitmap img = new Bitmap(width, height);
                Graphics imgGraph = Graphics.FromImage(img);
                imgGraph.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, width, height);
				imageList1.Images.Add(img, Color.Transparent);
				this.ImageList = imageList1;
				
				// Create Font by getting font values from the XML file
				System.Xml.XmlElement fontXml = (System.Xml.XmlElement)this.structure.SelectSingleNode("//Font");
				if(fontXml != null)
				{
					// The font comes from the first Font element anywhere in the XML and is
					// applied only when the loader returns one.
					Font font = ResourceLoader.GetFont(fontXml);
					if(font != null) { this.Font = font; }
				}																						
			} // if(value != null)
		}
		}
		
		[System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object TreeData
		{
			get { return this.treeData; }
			set { 
				// Null is ignored. A non-null value goes through the same calling-assembly check
				// as Structure before it is stored.
				if(value != null)
				{
                    bool checkOk = false;
                    Assembly asm = Assembly.GetCallingAssembly();
                    AssemblyName asmName = asm.GetName();

                    AssemblyCompanyAttribute asmComp = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute));
                    AssemblyProductAttribute asmProd = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));

                    if (asmComp.Company == "Cylarel Software")
                    {
                        if (asmProd.Product == "Cylarel.Chart" || asmProd.Product == "Cylarel.Chart.Demo")
                        {
                            if (asmName.Version.Equals(new Version("4.4.0.0")))
                            {
                                checkOk = true;
                            }
                        }
                    }

                    if (!checkOk)
                    {
                        throw new System.Exception("Illegal use of the Cylarel.Chart.TreeView componenet");
                    } 

					this.treeData = value;
				// If both properties are filled in fill the TreeView

				if(this.treeData != null && this.structure != null)
				{
					// If Ok, clear the UserControl TreeData display
					if(this.myView != null) { this.ResetFormMenuItems(); }
					this.myView = null;

					// Clear Current TreeView
					this.Nodes.Clear();

					// Based on XML fill the architecture
					System.Xml.XmlElement nodeXml = this.structure.DocumentElement;
					// The comparison is an exact match with Boolean.TrueString, so ShowRoot="True"
					// shows a single root node, while "true" or a missing attribute lists the
					// object's members at the top level instead.
					if(nodeXml.GetAttribute("ShowRoot") == System.Boolean.TrueString)
					{
						// The root node is created only if the data object's own type has a
						// TreeNode entry. Otherwise nothing is added.
						System.Windows.Forms.TreeNode loRootNode = this.AddTreeNode(null,this.treeData,null);
						if (loRootNode != null)
							loRootNode.Expand();
					}
					else
					{					
						System.Type type = this.treeData.GetType();
						System.Reflection.PropertyInfo[] pi_s = type.GetProperties();						
						foreach(System.Reflection.PropertyInfo pi in pi_s)
						{
							if(pi.CanRead)
							{
								// Create nodes for current object data object properties
								System.Reflection.MethodInfo get_method = pi.GetGetMethod();
								// Indexers are readable properties whose getter takes parameters,
								// so this check skips them. Values whose types have no XML entry
								// produce no node in AddTreeNode.
								if(get_method.GetParameters().Length == 0)
								{								
									this.AddTreeNode(null,pi.GetValue(this.treeData,null), pi.Name);
								}
							}
						}
						
						// Children come from three sources in this order: properties,
						// IChildEnumerator, and IList items. An object that is both enumerator and
						// list contributes nodes from both.
						if (this.treeData is IChildEnumerator)
						{
							IList list = ((IChildEnumerator)this.treeData).GetChildList();
							foreach (object obj in list)
							{
								this.AddTreeNode(null, obj, null);
							}
						}
															
						if(this.treeData is System.Collections.IList)
						{
							// Create nodes for current object collection items
							System.Collections.IList ilist = (System.Collections.IList)this.treeData;														
							foreach(object obj in ilist)
							{
								this.AddTreeNode(null,obj, null);
							}
						}						
					}										
					
					// Set first node to be current node
					if(this.Nodes.Count > 0) 
					{
						// Selecting the first root node fires AfterSelect, which shows its view in
						// the panel.
						this.SelectNode(this.Nodes[0]);
					}
				} // if(this.treeData != null && this.structure != null)								
				}
			}
		}				
		
		/// <summary>
		/// Creates the node for obj under parent, or at the top level when parent is null, and
		/// returns it. It returns null when obj is null or its exact type full name has no TreeNode
		/// entry, since subclasses do not match. A node whose entry yields no view is returned
		/// without being added to any tree.
		/// </summary>
		public System.Windows.Forms.TreeNode AddTreeNode(System.Windows.Forms.TreeNode parent,object obj,string objName)
		{
			System.Windows.Forms.TreeNode nNode = null;
			System.Xml.XmlElement curXml = null;
						
			IObjectPropertyTreeDataView view = null;
						
			// Find in the XML structure the node that needs to be created from the data object
			if(obj != null) 
			{ 				
				// XPath lookup on the runtime type's full name. The first matching TreeNode
				// element anywhere in the document wins.
				curXml = (System.Xml.XmlElement)this.structure.SelectSingleNode("//TreeNode[@ClassName='" + obj.GetType().FullName + "']"); 
			}
						
			if(curXml != null)
			{				
				// If there is a node in the XML create the control
				nNode = new System.Windows.Forms.TreeNode();
				bool createdViewFlag = false;
				if(parent != null)
				{					
					// OneInstance is checked by the parrent
					// Connect the child to it's parent with one-to-one connection
					ObjectPropertyTreeNodeProperties parentProperties = (ObjectPropertyTreeNodeProperties)parent.Tag;
					// A parent view can supply the child's view through its indexer, a one-to-one
					// link. That view is initiated here, and createdViewFlag then skips the
					// XML-driven creation below.
					if(parentProperties != null && parentProperties.View != null && ((IObjectPropertyTreeDataView)parentProperties.View)[obj] != null)
					{
						view = ((IObjectPropertyTreeDataView)parentProperties.View)[obj];
						
						ObjectPropertyTreeNodeProperties properties;
						if(nNode.Tag == null)
						{
							// The image offset passed here is provisional and is overwritten after
							// the bitmaps are added.
							properties = new ObjectPropertyTreeNodeProperties(obj,objName,curXml,view,0);							
							nNode.Tag = properties;
						}
						else
						{
							properties = (ObjectPropertyTreeNodeProperties)nNode.Tag;
						}						
						view.InitiateView(obj,nNode,false);
						createdViewFlag = true;
					}
				}
				
				if(!createdViewFlag)
				{										
					// An empty or whitespace ViewClass leaves view as null, so the node is not
					// added to the tree.
					System.String viewClass = curXml.GetAttribute("ViewClass");
					if(viewClass.Trim() != string.Empty)
					{
						// Without OneInstance="True", every node gets its own view instance,
						// created by the factory first and otherwise through Type.GetType, which
						// needs an assembly-qualified name for types outside this assembly and the
						// core library.
						if(curXml.GetAttribute("OneInstance") != System.Boolean.TrueString)
						{
							// Create ViewNode
							if(viewFactory != null) { view = (IObjectPropertyTreeDataView)viewFactory.CreateView(viewClass); };
							if(view == null)
							{								
								System.Type type = System.Type.GetType(viewClass);
								if(type != null) { view = (IObjectPropertyTreeDataView)Activator.CreateInstance(type); }
								else { throw new System.TypeLoadException("Couldn't find " + viewClass + " class definition."); }
							}					
						}
						else
						{							
							// OneInstance views are cached by type full name. A cache hit sets
							// createdViewFlag, so the shared view only updates node values instead
							// of being initiated again.
							System.Type type = System.Type.GetType(viewClass);
							if (type != null)
							{
								// Check if view for this instance has been already initialized
								viewsData.TryGetValue(type.FullName, out view);
								if (view == null)
								{									
									if(viewFactory != null) { view = (IObjectPropertyTreeDataView)viewFactory.CreateView(viewClass); };
									if (view == null)
										view = (IObjectPropertyTreeDataView)Activator.CreateInstance(type);
									viewsData[type.FullName] = view;
								}
								else { createdViewFlag = true; }
							}
							else { throw new System.TypeLoadException("Couldn't find " + viewClass + " class definition."); }
						}							
					}
				} // if(!createdViewFlag)					
								
				// The offset stays at -1 when the view supplies no bitmaps.
				int startImage = -1;				
				
				if(view != null)
				{										
					if(parent == null)
					{
						// The node is added to the tree before the view initializes it, so
						// InitiateView already sees it in place.
						this.Nodes.Add(nNode);
					}
					else
					{
						parent.Nodes.Add(nNode);
					}
										
					ObjectPropertyTreeNodeProperties properties;
					if(nNode.Tag == null)
					{
						properties = new ObjectPropertyTreeNodeProperties(obj,objName,curXml, view, startImage);						
						nNode.Tag = properties;
					}
					else
					{
						properties = (ObjectPropertyTreeNodeProperties)nNode.Tag;						
					}
                                                                                                      
                    if (!createdViewFlag)
					{						
						// A new view is initiated with the object, while a reused or
						// parent-supplied view gets SetNodeValues so it can set this node's text
						// and state.
						view.InitiateView(obj,nNode,false);	
					}
					else
					{						
						view.SetNodeValues(obj,nNode);
					}
					nNode.ImageIndex = -1;
					nNode.SelectedImageIndex = -1;

					List<Bitmap> bmps = view.ViewImages;					
					if(bmps != null)
					{
						// Bitmaps are appended for every node, even for shared views, and each
						// node keeps its own offset. For example, a list holding 1 image plus a
						// view with SelectedImageIndex 1 gives a shift of 1 and SelectedImageIndex
						// 2.
						startImage = this.imageList1.Images.Count;
						foreach(System.Drawing.Image img in bmps)
						{
							this.imageList1.Images.Add(img);
						}
						nNode.ImageIndex = view.UnselectedImageIndex + startImage;
						nNode.SelectedImageIndex = view.SelectedImageIndex + startImage;
					}
					
					nNode.Text = view.ViewName;					
					properties.ImageShift = startImage;
                                                           
                    // In the load-on-demand branch, children are not built. The code only tests
                    // whether any child would get an XML entry, checking properties, then
                    // IChildEnumerator children, then list items, and it stops at the first match.
                    if (properties.LoadOnDemain)
                    {
                        bool createChildFlag = false;
						
						// check if any of object properties have XML info attached to them
                        // if so - create a node to indecate expansion
                        Type type = obj.GetType();
                        PropertyInfo[] pi_s = type.GetProperties();
                        foreach (PropertyInfo pi in pi_s)
                        {
                            if (pi.CanRead)
                            {
                                // Create nodes for current object data object properties
                                System.Reflection.MethodInfo get_method = pi.GetGetMethod();
                                if (get_method.GetParameters().Length == 0)
                                {
                                    object objChild = pi.GetValue(obj, null);
                                    if(objChild != null)
                                    {
                                        System.Xml.XmlElement curXmlChild = (System.Xml.XmlElement)this.structure.SelectSingleNode("//TreeNode[@ClassName='" + objChild.GetType().FullName + "']");
                                        if (curXmlChild != null)
                                        {
                                            createChildFlag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!createChildFlag)
                        {
                            if (obj is IChildEnumerator)
                            {
                                IList list = ((IChildEnumerator)obj).GetChildList();
                                foreach (object objChild in list)
                                {
                                    if (objChild != null)
                                    {
                                        System.Xml.XmlElement curXmlChild = (System.Xml.XmlElement)this.structure.SelectSingleNode("//TreeNode[@ClassName='" + objChild.GetType().FullName + "']");
                                        if (curXmlChild != null)
                                        {
                                            createChildFlag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

						if(!createChildFlag)
						{							
							if(obj is System.Collections.IList)							
							{
								// Create nodes for current object collection items
								System.Collections.IList ilist = (System.Collections.IList)obj;
								foreach(object objChild in ilist)
								{
									if(objChild != null)
									{
										System.Xml.XmlElement curXmlChild = (System.Xml.XmlElement)this.structure.SelectSingleNode("//TreeNode[@ClassName='" + objChild.GetType().FullName + "']");
										if(curXmlChild != null)
										{
											createChildFlag = true;
											break;
										}
									}
								}								
							}
						}
						
						if(createChildFlag)
						{
							// The untagged "..." placeholder only makes the expand button appear,
							// and the handlers above ignore it because its Tag is null.
							TreeNode nNodeChild = new TreeNode("...");						
							nNode.Nodes.Add(nNodeChild);
						}
                    }
                    else
                    {                        
                        // check if obj is list
                        // create nodes for its childs
                        Type type = obj.GetType();
                        PropertyInfo[] pi_s = type.GetProperties();
                        foreach (PropertyInfo pi in pi_s)
                        {
                            if (pi.CanRead)
                            {
                                // Create nodes for current object data object properties
                                System.Reflection.MethodInfo get_method = pi.GetGetMethod();
                                if (get_method.GetParameters().Length == 0)
                                {
                                    // Each call may recurse further, so the whole reachable graph
                                    // of types with XML entries is built at once. Properties,
                                    // enumerator children and list items are visited in the same
                                    // order as at the top level.
                                    AddTreeNode(nNode, pi.GetValue(obj, null), pi.Name);
                                }
                            }
                        }

                        if (obj is IChildEnumerator)
                        {
                            IList list = ((IChildEnumerator)obj).GetChildList();
                            foreach (object objChild in list)
                            {
                                this.AddTreeNode(nNode, objChild, null);
                            }
                        }


                        if (obj is System.Collections.IList)
                        {
                            // Create nodes for current object collection items
                            System.Collections.IList ilist = (System.Collections.IList)obj;
                            foreach (object objChild in ilist)
                            {
                                this.AddTreeNode(nNode, objChild, null);
                            }
                        }
                    }
																				
				} // if(view != null)								
			} // if(curXml != null)
			
			// When everything is complete return the new node to the top
			// Usually the node will add itself in the TreeView's nodes
			return nNode;
		}
		
		/// <summary>
		/// Reinitializes the node's view with the refresh flag set and updates the text. With
		/// refreshView, it overwrites the bitmaps in place from ImageShift, so the view must not
		/// return more bitmaps than it did when the node was added. With changeViewData, it reloads
		/// the shown data. Children are refreshed with changeViewData set to false.
		/// </summary>
		public void FireRefresh(System.Windows.Forms.TreeNode nNode,bool recursive,bool refreshView, bool changeViewData)
		{						
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)nNode.Tag;
			if(properties != null)
			{
				object treeNodeData = properties.TreeNodeData;
				IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;
				if(view != null)
				{
					view.InitiateView(treeNodeData, nNode,true);
					nNode.Text = view.ViewName;
					
					if(refreshView)
					{
						nNode.ImageIndex = -1;
						nNode.SelectedImageIndex = -1;

						List<Bitmap> bmps = view.ViewImages;					
						if(bmps != null)
						{
							// Update bitmaps that are in the Image List
							int startImageIndex = properties.ImageShift;
							int index = 0;
							Bitmap _bmp;
							foreach(System.Drawing.Image img in bmps)
							{
								// Each bitmap is rescaled to the list's image size before it
								// replaces the old slot. For example, with a shift of 3, the
								// second bitmap replaces image 4.
								_bmp = new Bitmap(img, this.imageList1.ImageSize);
								this.imageList1.Images[startImageIndex + index++] = _bmp;
							}

							// The current expansion state decides whether the normal or the
							// expanded indices are applied.
							if (!nNode.IsExpanded)
							{
								nNode.ImageIndex = view.UnselectedImageIndex + properties.ImageShift;
								nNode.SelectedImageIndex = view.SelectedImageIndex + properties.ImageShift;
							}
							else
							{
								nNode.ImageIndex = view.ExpandedUnselectedImageIndex + properties.ImageShift;
								nNode.SelectedImageIndex = view.ExpandedSelectedImageIndex + properties.ImageShift;

							}
						}
					}
					
					if(changeViewData) { view.ShowView(treeNodeData, nNode,true); }					
				}
			}
			// Recursion continues through nodes that have no properties, such as placeholders.
			if(recursive)
			{
				foreach(TreeNode node in nNode.Nodes)
				{
					this.FireRefresh(node,recursive,refreshView,false);					
				}
			}		
		}
		
		/// <summary>
		/// Setting SelectedNode to null first guarantees that AfterSelect fires even when nNode is
		/// already selected, so its view is shown again. Passing null detaches the current view.
		/// </summary>
		public void SelectNode(System.Windows.Forms.TreeNode nNode)
		{
			if(this.SelectedNode != null)
			{
                this.SelectedNode.ContextMenuStrip = null;
				this.SelectedNode = null;				
			}
            this.SelectedNode = nNode;
            
			if(nNode != null)
            {                
                return;
			}
			else 
			{
                if (myView != null)
                {
                    this.ResetFormMenuItems();
                    myView = null;
                }
			}
		}			
		
		/// <summary>
		/// Depth-first search that stops at the first node in the subtree whose view reports a
		/// background thread.
		/// </summary>
		public bool NodeHasBackgroundThread(System.Windows.Forms.TreeNode node)
		{
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;
			if(properties != null && properties.View != null && properties.View.HasBackgroundThread) { return true;}
			
			bool ret = false;			
			foreach(System.Windows.Forms.TreeNode _node in node.Nodes)
			{
				// The assignment inside the condition is what stores the child's result and ends
				// the loop.
				if(ret = this.NodeHasBackgroundThread(_node)) { break; }
			}			
			return ret;
		}
		
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public bool HasBackgroundThread
		{
			get
			{
				bool ret = false;		
				foreach(System.Windows.Forms.TreeNode node in this.Nodes)
				{
					ret = this.NodeHasBackgroundThread(node);
					if(ret) { break; }
				}
				return ret;				
			}			
		}
		
		/// <summary>
		/// Unlike the query, this visits the whole subtree and stops the thread of every view that
		/// reports one.
		/// </summary>
		public void StopBackgroundThread(System.Windows.Forms.TreeNode node)
		{
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;
			if(properties != null && properties.View != null && properties.View.HasBackgroundThread)
			{
				properties.View.StopBackgroundThread();
			}			
			
			foreach(System.Windows.Forms.TreeNode _node in node.Nodes)
			{
				this.StopBackgroundThread(_node);
			}			
		}
		
		public void StopBackgroundThread()
		{							
			foreach(System.Windows.Forms.TreeNode node in this.Nodes)
			{
				this.StopBackgroundThread(node);
			}			
		}
		
		/// <summary>
		/// Same depth-first, short-circuit search as NodeHasBackgroundThread, but it tests the
		/// views' DataChanged flag.
		/// </summary>
		public bool NodeDataChanged(System.Windows.Forms.TreeNode node)
		{
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;
						
			if(properties != null && properties.View != null && properties.View.DataChanged) { return true;}
			
			bool ret = false;			
			foreach(System.Windows.Forms.TreeNode _node in node.Nodes)
			{
				if(ret = this.NodeDataChanged(_node)) { break; }
			}			
			return ret;
		}
		
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public bool DataChanged
		{
			get
			{
				bool ret = false;		
				foreach(System.Windows.Forms.TreeNode node in this.Nodes)
				{
					ret = this.NodeDataChanged(node);
					if(ret) { break; }
				}
				return ret;				
			}			
		}
		
		/// <summary>
		/// Disposes the node's view control, clears its properties and Tag, then repeats for every
		/// descendant.
		/// </summary>
		private void DisposeViewNode(TreeNode node)
		{
			ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;
			if(properties != null) 
			{
				if(properties.View != null) { ((System.Windows.Forms.UserControl)properties.View).Dispose(); }
				properties.View = null;
				properties.TreeNodeData = null;
				node.Tag = null;				
			}
							
			foreach(TreeNode _node in node.Nodes)
			{
				DisposeViewNode(_node);
			}
		}
									
		/// <summary>
		/// The optional data argument carries the depth, so an external call starts at 0. Each view
		/// applies its edits, then all children are processed whether or not recursive is set.
		/// recursive only adds a full refresh of each node afterwards, and the depth-0 call finally
		/// re-shows the selected node's view.
		/// </summary>
		public void ApplyChanges(TreeNode node, bool recursive, params int[] data)
		{			
			// When no data is passed, height is 0. This marks the outermost call, which alone
			// triggers SelectView at the end.
			int height = (data.Length > 0 ? data[0] : 0);			
			
			if(node != null)
			{
				ObjectPropertyTreeNodeProperties properties = (ObjectPropertyTreeNodeProperties)node.Tag;																
				if(properties != null)
				{
					IObjectPropertyTreeDataView view = (IObjectPropertyTreeDataView)properties.View;				
				
					if(view != null) { view.ApplyChanges(); }
				}
			}		
			
			TreeNodeCollection nodes;
			if(node == null)
			{
				nodes = this.Nodes;													
			}
			else
			{
				nodes = node.Nodes;
			}
						
			foreach(TreeNode nNode in nodes)
			{								
				this.ApplyChanges(nNode,recursive,height + 1);
			}
			
			if(node != null) 
			{ 
				if(recursive)
				{
					// Refreshes only this node, with its images and view data, because the
					// children already ran their own refresh at their level.
					this.FireRefresh(node,false,true,true); 
				}
			}
			
			if(height == 0 && this.SelectedNode != null)
			{
				this.SelectView(this.SelectedNode);
			}
		}
				
		public void ApplyChanges()
		{		
			// Applies every view's edits across the whole tree without refreshing nodes, then
			// re-shows the selected view.
			this.ApplyChanges(null,false);
		}
		#endregion

		#region Menu strip
		/// <summary>
		/// Host strip that receives the shown view's FormToolStrip items. When it is null, no tool
		/// strip items are merged.
		/// </summary>
		[System.ComponentModel.Category("Behavior"),
		    System.ComponentModel.Description("Specifies tool strip where view tool strip items will be shown.")]
		public System.Windows.Forms.ToolStrip ToolStrip
		{
			get
			{
				return this.strip;
			}
			set
			{
				this.strip = value;				
			}
		}
		
		/// <summary>
		/// Panel into which SelectView docks the view controls. It must be assigned before any node
		/// is selected.
		/// </summary>
		[System.ComponentModel.Category("Behavior"),
		    System.ComponentModel.Description("Specifies System.Windows.Forms.Panel where the view will be placed.")]
		public System.Windows.Forms.Panel ViewPanel
		{
			get
			{
				return this.viewPanel;
			}
			set
			{
				this.viewPanel = value;
			}
		}
		
		/// <summary>
		/// Host menu strip. While it is null, menu items are not merged, even for registered items.
		/// </summary>
		[System.ComponentModel.Category("Behavior"),
		    System.ComponentModel.Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
		public System.Windows.Forms.MenuStrip MenuStrip
		{
			get
			{
				return this.menuStrip;
			}
			set
			{
				this.menuStrip = value;								
			}
		}

        /// <summary>
        /// The key must be a view type's full name. Only a ToolStripDropDownItem receives items,
        /// and other item kinds are ignored by the merge code.
        /// </summary>
        public void RegisterMenuItem(string type, System.Windows.Forms.ToolStripItem item)
        {
            this.menuItems[type] = item;
        }
		
		/// <summary>
		/// Fallback menu item for views whose type has no registered item. It is stored under the
		/// "DefaultMenuItem" key.
		/// </summary>
		[System.ComponentModel.Category("Behavior"),
			System.ComponentModel.Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
		public System.Windows.Forms.ToolStripItem DefaultMenuItem
		{
			get
			{
				return this.menuItems["DefaultMenuItem"];
			}
			set
			{
				this.menuItems["DefaultMenuItem"] = value;
			}
		}
		#endregion
		
		#region Help
		/// <summary>
		/// Forwards help requests to the shown view and does nothing when no view is shown.
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if(myView != null)
			{
				myView.OnViewHelpRequested(hlpevent);
			}			
		}
		#endregion

		#region Dispose
		
		protected override void Dispose( bool disposing )
		{
			// The components container owns every image list created here, including those from
			// the Structure setter, so they are released together.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			
			base.Dispose( disposing );
		}			
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ResumeLayout(false);
		}		
		#endregion

	}//Class TreeView
}//namespace Cylarel.Chart.TreeView
