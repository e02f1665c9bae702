/*
 * Shows an object graph as a Windows Forms tree and docks a view control for the selected node
 * into a host panel. The Structure XML maps each data type's full name to a TreeNode element
 * naming a view class. Setting TreeData walks readable parameterless properties, IChildEnumerator
 * children and IList items, and AddTreeNode builds a node for each mapped object. Each node's Tag
 * holds an ObjectPropertyTreeNodeProperties with its data, view and image offset, and view images
 * are appended to one shared ImageList. On selection the old view's tool strip and menu items are
 * moved back, and the new view is docked and its items merged into the host strips. Structure must
 * be set before TreeData, and ViewPanel before any node is selected.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Cylarel.TreeView.Licensing;
using ResourceLoader = Cylarel.Licensing.ResourceLoader;
using System.Security.Cryptography;

namespace Cylarel.TreeView
{
    [LicenseProvider(typeof(Cylarel.TreeView.Licensing.LicenseProvider))]
    public class ObjectPropertyTreeView : System.Windows.Forms.TreeView, ILicenseKeyProvider
    {
        private XmlDocument m_xmlTreeStructure;
        /// <summary>
        /// Root object of the displayed graph, assigned only through the TreeData setter, which
        /// also rebuilds the nodes from it.
        /// </summary>
        private object m_oDataRoot;
        /// <summary>
        /// View currently docked in ViewPanel, or null. Its CanSwitch value gates selection changes
        /// in BeforeSelect, MouseDown and ShowView.
        /// </summary>
        private IObjectPropertyTreeDataView moCurrentView = null;
        /// <summary>
        /// Maps a view type's full name to the host menu item that receives that view's menu
        /// entries. The "DefaultMenuItem" key is the fallback when a type has no entry.
        /// </summary>
        private Dictionary<string, ToolStripItem> m_hstMenuItems = new Dictionary<string, ToolStripItem>();
        private TreeNode moCurrentNode;
        /// <summary>
        /// One shared view per view type full name, for TreeNode entries marked OneInstance="True".
        /// Nodes of that type reuse the instance, so ShowView can leave it in the panel when moving
        /// between such nodes.
        /// </summary>
        private Dictionary<string, IObjectPropertyTreeDataView> m_dicOneInstanceViews = 
            new Dictionary<string, IObjectPropertyTreeDataView>();
        private ToolStrip m_tsFormToolStrip = null;
        private Panel m_pnlViewPanel = null;
        private MenuStrip m_msFormMenuStrip = null;

        /// <summary>
        /// License object returned by LicenseManager.Validate in the constructor; the Structure and
        /// TreeData setters refuse non-null values while it is not valid.
        /// </summary>
        private Licensing.License license;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared node image list. Each node with images records in ImageShift where its view's
        /// block of images starts.
        /// </summary>
        private ImageList m_ilMain;

        /// <summary>
        /// Name of the resource read line by line by LicenseParameters and LicenseKey.
        /// </summary>
        internal readonly static string m_sParameters = "Parameters.txt";

        public ObjectPropertyTreeView()
            : base()
        {
            // InitializeComponent runs first, so components and the initial image list exist
            // before any handler can fire.
            InitializeComponent();
            this.MouseUp +=new MouseEventHandler(ObjectPropertyTreeView_MouseUp);
            this.MouseDown += new MouseEventHandler(ObjectPropertyTreeView_MouseDown);
            this.BeforeExpand += new TreeViewCancelEventHandler(ObjectPropertyTreeView_BeforeExpand);
            this.AfterExpand += new TreeViewEventHandler(ObjectPropertyTreeView_AfterExpand);
            this.BeforeCollapse += new TreeViewCancelEventHandler(ObjectPropertyTreeView_BeforeCollapse);
            this.AfterCollapse += new TreeViewEventHandler(ObjectPropertyTreeView_AfterCollapse);
            this.BeforeSelect += new TreeViewCancelEventHandler(ObjectPropertyTreeView_BeforeSelect);
            this.AfterSelect += new TreeViewEventHandler(ObjectPropertyTreeView_AfterSelect);

            // LicenseManager.Validate throws LicenseException when no license can be granted, so
            // construction fails instead of producing a control without a license object.
            license = (Licensing.License)System.ComponentModel.LicenseManager.Validate(typeof(XmlTreeView), this);

            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // At run time the license records the assembly that called this constructor and
                // the assembly holding this control.
                license.CallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
                license.LicensedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            }

            // Seeds the fallback key with null, so the DefaultMenuItem getter finds the key before
            // any item is assigned and returns null instead of throwing KeyNotFoundException.
            m_hstMenuItems["DefaultMenuItem"] = null;

        }

        /// <summary>
        /// Chains to the parameterless constructor for handler wiring and license validation, then
        /// adds the control to the container so it is disposed with it.
        /// </summary>
        public ObjectPropertyTreeView(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);

            // Inside the chained constructor the caller is this constructor, in this same
            // assembly. CallingAssembly is therefore set again here so it names the assembly that
            // used this overload.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                license.CallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
                license.LicensedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            }
        }

        #region "License implementation"

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string LicenseParameters
        {
            // Returns the first line of the parameters resource, or an empty string when the
            // resource stream is not found. ReadLine yields null for an empty resource.
            get
            {
                string lsKey = "";
                Stream loStream = ResourceLoader.GetFileStream(m_sParameters, false);
                if (loStream != null)
                {
                    StreamReader loReader = new StreamReader(loStream);

                    lsKey = loReader.ReadLine();
                    loStream.Close();
                }
                return lsKey;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string LicenseKey
        {
            // Reads two lines and returns the second. If the resource has only one line, ReadLine
            // returns null and so does this property; a missing resource gives an empty string.
            get
            {
                string lsKey = "";
                Stream loStream = ResourceLoader.GetFileStream(m_sParameters, false);
                if (loStream != null)
                {
                    StreamReader loReader = new StreamReader(loStream);

                    lsKey = loReader.ReadLine();
                    lsKey = loReader.ReadLine();
                    loStream.Close();
                }
                return lsKey;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string LicenseFileName
        {
            get
            {
                return "Cylarel.TreeView.License.lic";
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public HttpServerUtility HttpServer
        {
            // Passes through to the license object, returning null when there is none and ignoring
            // assignments in that case.
            get
            {
                if (this.license != null)
                {
                    return this.license.HttpServer;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (this.license != null)
                {
                    this.license.HttpServer = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool BypassExpirationCheck
        {
            // Like the next several properties, this answers the ILicenseKeyProvider contract with
            // a fixed value that this class never changes.
            get
            {
                return false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool UseMachineKeyStore
        {
            get
            {
                return false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int ServiceIndex
        {
            get
            {
                return 1;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int ProtectedStorage
        {
            get
            {
                return 0;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool EmbeddedOnly
        {
            get
            {
                return false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool BypassSignatureForEmbedded
        {
            get
            {
                return false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        internal Assembly CallingAssembly
        {
            // Write-only pass-through; it is ignored when no license object exists.
            set
            {
                if (this.license != null)
                {
                    this.license.CallingAssembly = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string UnlockKey
        {
            // Reads and writes the license object's unlock key directly.
            get
            {
                return license.UnlockKey;
            }
            set
            {
                license.UnlockKey = value;
            }
        }
        #endregion

        #region "Events handlers for all children nodes"

        /// <summary>
        /// Hands the expand request to the node's view with the cancelable event args, so the view
        /// can veto expansion. Nodes with a null Tag, such as the "..." placeholder, are passed
        /// over.
        /// </summary>
        void ObjectPropertyTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode loNode = e.Node;
            ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)loNode.Tag;
            if (loProp != null)
            {
                IObjectPropertyTreeDataView looView = (IObjectPropertyTreeDataView)loProp.View;
                if (looView != null)
                {
                    looView.BeforeExpand(e);
                }
            }
        }

        /// <summary>
        /// After the view reacts, the icons switch to the expanded pair, offset by the node's
        /// ImageShift. For example, with ImageShift 5 and ExpandedUnselectedImageIndex 2 the node
        /// shows image 7.
        /// </summary>
        void ObjectPropertyTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode loNode = e.Node;
            ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)loNode.Tag;
            if (loProp != null)
            {
                IObjectPropertyTreeDataView loView = (IObjectPropertyTreeDataView)loProp.View;
                if (loView != null)
                {
                    loView.AfterExpand();
                    loNode.ImageIndex = loView.ExpandedUnselectedImageIndex + loProp.ImageShift;
                    loNode.SelectedImageIndex = loView.ExpandedSelectedImageIndex + loProp.ImageShift;
                }
            }
        }

        /// <summary>
        /// Passes the cancelable collapse request to the node's view, if it has one.
        /// </summary>
        void ObjectPropertyTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode loNode = e.Node;
            ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)loNode.Tag;
            if (loProp != null)
            {
                IObjectPropertyTreeDataView loView = (IObjectPropertyTreeDataView)loProp.View;
                if (loView != null)
                {
                    loView.BeforeCollapse(e);
                }
            }

        }

        /// <summary>
        /// Restores the collapsed icon pair, offset into the shared list by ImageShift in the same
        /// way as AfterExpand.
        /// </summary>
        void ObjectPropertyTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            TreeNode loNode = e.Node;
            ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)loNode.Tag;
            if (loProp != null)
            {
                IObjectPropertyTreeDataView loView = (IObjectPropertyTreeDataView)loProp.View;
                if (loView != null)
                {
                    loView.AfterCollapse();
                    loNode.ImageIndex = loView.UnselectedImageIndex + loProp.ImageShift;
                    loNode.SelectedImageIndex = loView.SelectedImageIndex + loProp.ImageShift;
                }
            }
        }

        /// <summary>
        /// Cancels any selection change while the displayed view reports that it cannot switch,
        /// which keeps the tree selection and the panel in step.
        /// </summary>
        void ObjectPropertyTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (moCurrentView != null && !moCurrentView.CanSwitch)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A node without a Tag gets TreeNodeProperties.Empty, so ShowView clears the panel for it
        /// instead of failing on a null Tag. The view's context menu is attached only after
        /// ShowView has run.
        /// </summary>
        void ObjectPropertyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.SelectedNode != null)
            {
                if (this.SelectedNode.Tag == null)
                {
                    this.SelectedNode.Tag = TreeNodeProperties.Empty;
                }
                ShowView(this.SelectedNode);

                ObjectPropertyTreeNodeProperties loNodeProp = (ObjectPropertyTreeNodeProperties)this.SelectedNode.Tag;
                IObjectPropertyTreeDataView loView = (IObjectPropertyTreeDataView)loNodeProp.View;
                if (loView != null)
                {
                    SelectedNode.ContextMenuStrip = loView.ContextMenuStrip;
                }
            }
        }

        /// <summary>
        /// Selects the node under the cursor on any button press, so a right click selects the node
        /// before its context menu opens. A press over empty space sets SelectedNode to whatever
        /// GetNodeAt returns, which can be null.
        /// </summary>
        void ObjectPropertyTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (moCurrentView == null || moCurrentView.CanSwitch)
            {
                this.SelectedNode = this.GetNodeAt(this.PointToClient(Cursor.Position));
            }
        }

        void ObjectPropertyTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (moCurrentView == null || moCurrentView.CanSwitch)
            {
                if (this.SelectedNode != null)
                {
                    ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)SelectedNode.Tag;
                    MouseButtons leRightButton = e.Button;
                }
            }
        }
        #endregion

        /// <summary>
        /// Takes down moCurrentView, which must be non-null. It returns every item the view lent to
        /// the host ToolStrip and menu to the view's own strips, using each item's Tag to identify
        /// them. It does not clear moCurrentView; its callers do that or replace it.
        /// </summary>
        private void DisposeCurrentView()
        {
            ToolStripItem[] m_miItems = null;
            int lnItemsIndex = 0;


            // Only shared one-instance views are told to apply changes before being dismissed; a
            // per-node view is disposed without that call.
            if (m_dicOneInstanceViews.ContainsKey(this.moCurrentView.GetType().FullName))
            {
                this.moCurrentView.ApplyChanges();
            }
            this.moCurrentView.DisposeView();
            // Items are moved back only when both the view and the host have a tool strip, which
            // matches the condition under which ShowView moved them out.
            if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null)
            {
                //--------------------------------------------------------------
                // The view's items are collected first and moved back to the
                // view's toolstrip afterwards, because moving them while the
                // collection is enumerated would throw.
                //--------------------------------------------------------------
                m_miItems = new ToolStripItem[m_tsFormToolStrip.Items.Count];
                // The array is as long as the whole host strip, but only items tagged with this
                // view's strip fill its leading slots. For example, 5 host items with 2 from the
                // view fill slots 0 and 1 and leave 3 nulls, which the second loop skips.
                lnItemsIndex = 0;
                foreach (ToolStripItem m_miItem in m_tsFormToolStrip.Items)
                {
                    if (m_miItem.Tag == moCurrentView.FormToolStrip)
                    {
                        m_miItems[lnItemsIndex++] = m_miItem;
                    }
                }
                foreach (ToolStripItem m_miItem in m_miItems)
                {
                    if (m_miItem != null)
                    {
                        moCurrentView.FormToolStrip.Items.Add(m_miItem);
                    }
                }
            }

            if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null)
            {
                ToolStripItem m_miDefaultMenuItem = null;
                // The host menu item is found by the view's type full name first and falls back to
                // the default item, just as ShowView found it.
                if (!this.m_hstMenuItems.TryGetValue(moCurrentView.GetType().FullName, out m_miDefaultMenuItem))
                {
                    this.m_hstMenuItems.TryGetValue("DefaultMenuItem", out m_miDefaultMenuItem);
                }
                // Only a drop-down item can hold the view's entries; any other ToolStripItem type
                // turns menu merging off for this view.
                if (m_miDefaultMenuItem != null && m_miDefaultMenuItem is ToolStripDropDownItem)
                {
                    ToolStripDropDownItem m_miMenuItem = (ToolStripDropDownItem)m_miDefaultMenuItem;
                    //----------------------------------------------------------
                    // The view's items are collected first and moved back to
                    // the view's menu afterwards, because moving them while
                    // the collection is enumerated would throw.
                    //----------------------------------------------------------
                    m_miItems = new ToolStripItem[m_miMenuItem.DropDown.Items.Count];
                    lnItemsIndex = 0;
                    foreach (ToolStripItem m_miItem in m_miMenuItem.DropDown.Items)
                    {
                        if (m_miItem.Tag == moCurrentView.FormMenuStrip)
                        {
                            m_miItems[lnItemsIndex++] = m_miItem;
                        }
                    }
                    // The entries return to the first item of the view's FormMenuStrip, the same
                    // drop-down that ShowView took them from, so that item must be a
                    // ToolStripDropDownItem.
                    m_miMenuItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];
                    foreach (ToolStripItem m_miItem in m_miItems)
                    {
                        if (m_miItem != null)
                        {
                            m_miMenuItem.DropDown.Items.Add(m_miItem);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Replaces the docked view with the one stored in the node's Tag and merges that view's
        /// tool strip and menu items into the host strips. When the current view refuses to switch,
        /// it leaves everything as it is.
        /// </summary>
        private void ShowView(TreeNode aoTreeNode)
        {
            ObjectPropertyTreeNodeProperties loProp = (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;

            // CanSwitch is checked again after disposal because moCurrentView still refers to the
            // old view at that point, so a view that refuses blocks the whole switch.
            if (moCurrentView != null && moCurrentView.CanSwitch)
            {
                DisposeCurrentView();
            }
            if (moCurrentView == null || moCurrentView.CanSwitch)
            {
                this.moCurrentNode = this.SelectedNode;
                string lsCurrentType = "";
                bool mbFromDictionary = false;
                // When the outgoing view is a shared one-instance view, the panel is not cleared
                // yet: if the incoming view has the same type, the control already docked there is
                // reused.
                if (moCurrentView != null)
                {
                    lsCurrentType = moCurrentView.GetType().FullName;
                    IObjectPropertyTreeDataView oView = null;
                    this.m_dicOneInstanceViews.TryGetValue(lsCurrentType, out oView);
                    if (oView == null)
                    {
                        this.m_pnlViewPanel.Controls.Clear();
                    }
                    else
                    {
                        mbFromDictionary = true;
                    }
                }
                else
                {
                    this.m_pnlViewPanel.Controls.Clear();
                }
                // An empty Tag, or a node whose properties carry no view, leaves an empty panel
                // and no current view.
                if (!loProp.Equals(TreeNodeProperties.Empty))
                {
                    if (loProp.View != null)
                    {
                        moCurrentView = (IObjectPropertyTreeDataView)loProp.View;
                        // Two shared views are treated as the same only if their type full names
                        // match. For example, leaving a node shown by a shared view of one type
                        // for a node whose view has another type clears the panel here, and the
                        // new control is added below.
                        if (mbFromDictionary && lsCurrentType != moCurrentView.GetType().FullName)
                        {
                            this.m_pnlViewPanel.Controls.Clear();
                        }
                        // Each item is tagged with the view's own strip before it moves, so
                        // DisposeCurrentView can find exactly these items in the mixed host strip
                        // later.
                        if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null)
                        {
                            ToolStripItem[] m_miItems = new ToolStripItem[moCurrentView.FormToolStrip.Items.Count];
                            int lnItemsIndex = 0;
                            foreach (ToolStripItem m_miItem in moCurrentView.FormToolStrip.Items)
                            {
                                m_miItem.Tag = moCurrentView.FormToolStrip;
                                m_miItems[lnItemsIndex++] = m_miItem;
                            }
                            // AddRange moves the items: a ToolStripItem belongs to one owner, so
                            // they leave the view's strip while it is on display.
                            m_tsFormToolStrip.Items.AddRange(m_miItems);
                        }

                        // The view's menu entries come from the drop-down of the first item in its
                        // FormMenuStrip and go into the host item registered for its type, or into
                        // the default item.
                        if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null)
                        {
                            ToolStripItem m_miDefaultMenuItem = null;
                            if (!this.m_hstMenuItems.TryGetValue(moCurrentView.GetType().FullName, out m_miDefaultMenuItem))
                            {
                                this.m_hstMenuItems.TryGetValue("DefaultMenuItem", out m_miDefaultMenuItem);
                            }
                            if (m_miDefaultMenuItem != null && m_miDefaultMenuItem is ToolStripDropDownItem)
                            {
                                ToolStripDropDownItem m_miMenuItem = (ToolStripDropDownItem)m_miDefaultMenuItem;
                                ToolStripDropDownItem m_miCoreItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];
                                ToolStripItem[] m_miItems = new ToolStripItem[m_miCoreItem.DropDown.Items.Count];
                                int lnItemsIndex = 0;
                                foreach (ToolStripItem m_miItem in m_miCoreItem.DropDown.Items)
                                {
                                    m_miItem.Tag = moCurrentView.FormMenuStrip;
                                    m_miItems[lnItemsIndex++] = m_miItem;
                                }
                                m_miMenuItem.DropDown.Items.AddRange(m_miItems);
                            }
                        }

                        ((UserControl)moCurrentView).Visible = true;
                        ((UserControl)moCurrentView).Dock = DockStyle.Fill;
                        // The view is notified before and after it is bound to the node's data.
                        // The false argument separates this first showing from FireRefresh, which
                        // passes true. The control is added only when it is not the shared one
                        // already docked.
                        moCurrentView.BeforeShowView(false);
                        if (!mbFromDictionary || lsCurrentType != moCurrentView.GetType().FullName)
                        {
                            this.m_pnlViewPanel.Controls.Add(((UserControl)moCurrentView));
                        }
                        moCurrentView.ShowView(loProp.TreeNodeData, aoTreeNode, false);
                        moCurrentView.AfterShowView(false);
                    }
                    else
                    {
                        this.m_pnlViewPanel.Controls.Clear();
                        moCurrentView = null;
                    }
                }
                else
                {
                    this.m_pnlViewPanel.Controls.Clear();
                    moCurrentView = null;
                }
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public XmlDocument Structure
        {
            // Returns the structure document last assigned; null until one is set.
            get
            {
                return m_xmlTreeStructure;
            }
            // Null assignments are ignored, and a non-null one throws while the license is
            // invalid. Otherwise the image list and font are rebuilt from the document; existing
            // nodes are not rebuilt until TreeData is set.
            set
            {
                if (value != null)
                {
                    if (!license.IsValid)
                    {
                        throw (new Exception("Illegal use of the Cylarel.TreeView componenet"));
                    }
                    m_xmlTreeStructure = value;


                    // The new list is created inside components, so the control's Dispose also
                    // disposes it.
                    this.m_ilMain = new ImageList(components);
                    XmlElement m_xmlImageList = (XmlElement)m_xmlTreeStructure.SelectSingleNode("//ImageList");
                    ColorDepth m_eColorDepth = ColorDepth.Depth16Bit;
                    int lnWidth = 16;
                    int lnHeight = 16;
                    if (m_xmlImageList != null)
                    {
                        // ColorDepth must name a ColorDepth member; Enum.Parse throws for any
                        // other text, and that exception is not caught. A missing attribute gives
                        // 16-bit depth.
                        m_eColorDepth = m_xmlImageList.HasAttribute("ColorDepth") ?
                            (ColorDepth)Enum.Parse(typeof(ColorDepth), m_xmlImageList.GetAttribute("ColorDepth")) : ColorDepth.Depth16Bit;
                        try
                        {
                            // A missing or non-numeric Width or Height falls back to 16, so a list
                            // with Width="abc" and Height="24" gets a 16x24 image size.
                            lnWidth = int.Parse(m_xmlImageList.GetAttribute("Width"));
                        }
                        catch (Exception)
                        {
                            lnWidth = 16;
                        }
                        try
                        {
                            lnHeight = int.Parse(m_xmlImageList.GetAttribute("Height"));
                        }
                        catch (Exception)
                        {
                            lnHeight = 16;
                        }
                    }
                    m_ilMain.ColorDepth = m_eColorDepth;
                    m_ilMain.ImageSize = new Size(lnWidth, lnHeight);
                    m_ilMain.TransparentColor = Color.Transparent;

                    // A blank transparent bitmap takes index 0, so the first node's images start
                    // at 1. For example, a first view with three images gets ImageShift 1 and uses
                    // indices 1 to 3.
                    Bitmap m_bmForAssigment = new Bitmap(lnWidth, lnHeight);
                    Graphics m_gForDrawing = Graphics.FromImage(m_bmForAssigment);
                    m_gForDrawing.FillRectangle(new SolidBrush(Color.Transparent), 0, 0, lnWidth, lnHeight);
                    m_ilMain.Images.Add(m_bmForAssigment, System.Drawing.Color.Transparent);
                    this.ImageList = m_ilMain;
                    // Only the first Font element in the document is used, and the tree's font
                    // changes only when ResourceLoader returns a font for it.
                    XmlElement m_xmlFonts = (XmlElement)m_xmlTreeStructure.SelectSingleNode("//Font");
                    if (m_xmlFonts != null)
                    {
                        Font fnt = ResourceLoader.GetFont(m_xmlFonts);
                        if (fnt != null)
                        {
                            this.Font = fnt;
                        }
                    }
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public object TreeData
        {
            // Returns the root object last assigned; null until one is set.
            get
            {
                return m_oDataRoot;
            }
            // Null is ignored, and a non-null value throws while the license is invalid. Nodes are
            // rebuilt only when Structure has already been set; otherwise the value is stored and
            // nothing is built.
            set
            {
                if (value != null)
                {
                    if (!license.IsValid)
                    {
                        throw (new Exception("Illegal use of the Cylarel.TreeView componenet"));
                    }
                    m_oDataRoot = value;

                    if (m_oDataRoot != null && m_xmlTreeStructure != null)
                    {
                        // The docked view is taken down and its strip items are returned before
                        // the old nodes are cleared.
                        if (moCurrentView != null)
                        {
                            DisposeCurrentView();
                        }
                        moCurrentView = null;

                        Nodes.Clear();
                        // The attribute must equal "True" exactly, because bool.TrueString is
                        // compared as a string. For example, ShowRoot="true" fails the test and
                        // the root's members become top-level nodes.
                        if (m_xmlTreeStructure.DocumentElement.GetAttribute("ShowRoot") == bool.TrueString)
                        {
                            // With ShowRoot the root object becomes the one top-level node and is
                            // expanded. AddTreeNode returns null when the root's type has no
                            // TreeNode entry, which leaves the tree empty.
                            TreeNode loRootNode = AddTreeNode(null, m_oDataRoot, null);
                            if (loRootNode != null)
                            {
                                loRootNode.Expand();
                            }
                        }
                        else
                        {
                            // Without ShowRoot the root itself gets no node; its mapped members
                            // become top-level nodes. Values that are null or unmapped add
                            // nothing.
                            Type loType = m_oDataRoot.GetType();
                            PropertyInfo[] m_piTypeProps = loType.GetProperties();
                            foreach (PropertyInfo m_piTypeProp in m_piTypeProps)
                            {
                                if (m_piTypeProp.CanRead)
                                {
                                    MethodInfo miGetMethod = m_piTypeProp.GetGetMethod();
                                    // Only getters without parameters are read, which excludes
                                    // indexers, whose getters take their index as a parameter.
                                    if (miGetMethod.GetParameters().Length == 0)
                                    {
                                        AddTreeNode(null,
                                            m_piTypeProp.GetValue(m_oDataRoot, null),
                                            m_piTypeProp.Name);
                                    }
                                }
                            }
                            // A root that is both an IChildEnumerator and an IList gets both
                            // sequences added, one after the other.
                            if (m_oDataRoot is IChildEnumerator)
                            {
                                IList m_oDataChildren = ((IChildEnumerator)m_oDataRoot).GetChildList();
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    AddTreeNode(null, m_oDataChild, null);
                                }
                            }
                            if (m_oDataRoot is IList)
                            {
                                IList m_oDataChildren = (IList)m_oDataRoot;
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    AddTreeNode(null, m_oDataChild, null);
                                }
                            }
                        }
                        // Selecting the first node raises AfterSelect, which shows its view.
                        if (this.Nodes.Count > 0)
                        {
                            SelectNode(this.Nodes[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a node only for data whose full type name has a TreeNode entry in the structure
        /// document. For null data or an unmapped type it returns null and adds nothing. Children
        /// are added recursively unless the node loads on demand or its data is already held by
        /// one of its ancestors.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode aoParent, object aoTreeNodeData, string asPropertyName)
        {
            // Holds the node being built. It stays null for null data or an unmapped type, and
            // that null is what callers receive.
            TreeNode loTreeNode = null;
            IObjectPropertyTreeDataView loTreeNodeView = null;
            if (aoTreeNodeData != null)
            {
                // The type's full name is spliced into the XPath, and the first matching TreeNode
                // element anywhere in the document is used.
                XmlElement loTreeNodeXmlStructure = (XmlElement)m_xmlTreeStructure.
                    SelectSingleNode("//TreeNode[@ClassName='" + aoTreeNodeData.GetType().FullName + "']");
                if (loTreeNodeXmlStructure != null)
                {
                    loTreeNode = new TreeNode();
                    bool mbFromDictionary = false;
                    // The parent's view can supply a ready view for this child through its
                    // indexer. In that case the view is initialised here with ImageShift 0, and
                    // the flag set below leads to a SetNodeValues call later instead of a second
                    // InitiateView.
                    if (aoParent != null)
                    {
                        ObjectPropertyTreeNodeProperties oTreeNodePropertiesParent =
                            (ObjectPropertyTreeNodeProperties)aoParent.Tag;
                        if (oTreeNodePropertiesParent != null &&
                            oTreeNodePropertiesParent.View != null &&
                            ((IObjectPropertyTreeDataView)(oTreeNodePropertiesParent.View))[aoTreeNodeData] != null)
                        {
                            loTreeNodeView = ((IObjectPropertyTreeDataView)(oTreeNodePropertiesParent.View))[aoTreeNodeData];
                            if (loTreeNode.Tag == null)
                            {
                                ObjectPropertyTreeNodeProperties oTreeNodeProperties =
                                new ObjectPropertyTreeNodeProperties(aoTreeNodeData, asPropertyName, loTreeNodeXmlStructure, loTreeNodeView, 0);
                                loTreeNode.Tag = oTreeNodeProperties;
                            }
                            loTreeNodeView.InitiateView(aoTreeNodeData, loTreeNode, false);
                            mbFromDictionary = true;
                        }
                    }
                    if (!mbFromDictionary)
                    {
                        // With a blank ViewClass no view is made, so the node created above is
                        // returned without being added to any collection and without any Tag.
                        string lsViewTypeName = loTreeNodeXmlStructure.GetAttribute("ViewClass");
                        if (lsViewTypeName.Trim() != string.Empty)
                        {
                            // OneInstance must equal "True" exactly; any other value creates a
                            // fresh view for each node.
                            if (loTreeNodeXmlStructure.GetAttribute("OneInstance") != bool.TrueString)
                            {
                                // Type.GetType needs an assembly-qualified name unless the type is
                                // in the calling assembly or the core library; an unresolved name
                                // throws TypeLoadException instead of skipping the node.
                                Type oType = Type.GetType(lsViewTypeName);
                                if (oType != null)
                                {
                                    loTreeNodeView = (IObjectPropertyTreeDataView)Activator.CreateInstance(oType);
                                }
                                else
                                {
                                    throw (new TypeLoadException("Couldn't find " + lsViewTypeName + " class definition."));
                                }
                            }
                            else
                            {
                                Type oType = Type.GetType(lsViewTypeName);
                                if (oType != null)
                                {
                                    // The shared view is keyed by the resolved type's full name.
                                    // The first node creates and stores it; later nodes reuse it
                                    // and only have their values set.
                                    this.m_dicOneInstanceViews.TryGetValue(oType.FullName, out loTreeNodeView);
                                    if (loTreeNodeView == null)
                                    {
                                        loTreeNodeView = (IObjectPropertyTreeDataView)Activator.CreateInstance(oType);

                                        m_dicOneInstanceViews[oType.FullName] = loTreeNodeView;
                                    }
                                    else
                                    {
                                        mbFromDictionary = true;
                                    }
                                }
                                else
                                {
                                    throw (new TypeLoadException("Couldn't find " + lsViewTypeName + " class definition."));
                                }
                            }
                        }
                    }
                    // -1 is stored as the initial image offset and is replaced below only when the
                    // view supplies images.
                    int lnInitialIndex = -1;
                    if (loTreeNodeView != null)
                    {
                        // The node is attached before the view initialises, so the view receives a
                        // node that already has its parent and tree.
                        if (aoParent == null)
                        {
                            Nodes.Add(loTreeNode);
                        }
                        else
                        {
                            aoParent.Nodes.Add(loTreeNode);
                        }
                        ObjectPropertyTreeNodeProperties oTreeNodeProperties;
                        if (loTreeNode.Tag == null)
                        {
                            oTreeNodeProperties =
                                new ObjectPropertyTreeNodeProperties(aoTreeNodeData, asPropertyName, loTreeNodeXmlStructure, loTreeNodeView, lnInitialIndex);
                            loTreeNode.Tag = oTreeNodeProperties;
                        }
                        else
                        {
                            oTreeNodeProperties = (ObjectPropertyTreeNodeProperties)loTreeNode.Tag;
                        }
                        // A new view is initialised with the data; a reused view, whether shared
                        // or supplied by the parent, only has this node's values set.
                        if (!mbFromDictionary)
                        {
                            loTreeNodeView.InitiateView(aoTreeNodeData, loTreeNode, false);
                        }
                        else
                        {
                            loTreeNodeView.SetNodeValues(aoTreeNodeData, loTreeNode);
                        }

                        // Each node appends its view's full image set to the shared list, even
                        // when the view instance is shared, so the list grows with the node count.
                        // For example, with 4 images already stored and a view giving 3, the
                        // offset is 4, and UnselectedImageIndex 0 and SelectedImageIndex 1 map to
                        // images 4 and 5.
                        loTreeNode.ImageIndex = -1;
                        loTreeNode.SelectedImageIndex = -1;
                        List<System.Drawing.Bitmap> lstImages = loTreeNodeView.ViewImages;
                        if (lstImages != null)
                        {
                            lnInitialIndex = m_ilMain.Images.Count;
                            foreach (Image loImage in lstImages)
                            {
                                m_ilMain.Images.Add(loImage);
                            }
                            loTreeNode.ImageIndex = loTreeNodeView.UnselectedImageIndex + lnInitialIndex;
                            loTreeNode.SelectedImageIndex = loTreeNodeView.SelectedImageIndex + lnInitialIndex;
                        }
                        loTreeNode.Text = loTreeNodeView.ViewName;
                        // Nodes without images keep the offset -1 that was passed to the
                        // constructor.
                        oTreeNodeProperties.ImageShift = lnInitialIndex;

                        // A load-on-demand node builds no children now. It probes the properties
                        // first, then the IChildEnumerator list and then the IList, and stops at
                        // the first non-null value whose type is mapped.
                        if (oTreeNodeProperties.LoadOnDemain)
                        {
                            bool loFoundAnyData = false;
                            Type loType = aoTreeNodeData.GetType();
                            PropertyInfo[] m_piTypeProps = loType.GetProperties();
                            foreach (PropertyInfo m_piTypeProp in m_piTypeProps)
                            {
                                if (m_piTypeProp.CanRead)
                                {
                                    MethodInfo miGetMethod = m_piTypeProp.GetGetMethod();
                                    if (miGetMethod.GetParameters().Length == 0)
                                    {
                                        object m_oProperty = m_piTypeProp.GetValue(aoTreeNodeData, null);
                                        if (m_oProperty != null)
                                        {
                                            XmlElement loTreeNodeXmlStructureProp = (XmlElement)m_xmlTreeStructure.
                                                SelectSingleNode("//TreeNode[@ClassName='" + m_oProperty.GetType().FullName + "']");
                                            if (loTreeNodeXmlStructureProp != null)
                                            {
                                                loFoundAnyData = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!loFoundAnyData && aoTreeNodeData is IChildEnumerator)
                            {
                                IList m_oDataChildren = ((IChildEnumerator)aoTreeNodeData).GetChildList();
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    if (m_oDataChild != null)
                                    {
                                        XmlElement loTreeNodeXmlStructureProp = (XmlElement)m_xmlTreeStructure.
                                            SelectSingleNode("//TreeNode[@ClassName='" + m_oDataChild.GetType().FullName + "']");
                                        if (loTreeNodeXmlStructureProp != null)
                                        {
                                            loFoundAnyData = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!loFoundAnyData && aoTreeNodeData is IList)
                            {
                                IList m_oDataChildren = (IList)aoTreeNodeData;
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    if (m_oDataChild != null)
                                    {
                                        XmlElement loTreeNodeXmlStructureProp = (XmlElement)m_xmlTreeStructure.
                                            SelectSingleNode("//TreeNode[@ClassName='" + m_oDataChild.GetType().FullName + "']");
                                        if (loTreeNodeXmlStructureProp != null)
                                        {
                                            loFoundAnyData = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The "..." placeholder has no Tag. It only makes the node expandable;
                            // when nothing mapped was found, the node shows no expand button.
                            if (loFoundAnyData)
                            {
                                TreeNode loTreeNodeNotLoaded = new TreeNode("...");
                                loTreeNode.Nodes.Add(loTreeNodeNotLoaded);
                            }
                        }
                        else if (!IsAncestorData(aoParent, aoTreeNodeData))
                        {
                            Type loType = aoTreeNodeData.GetType();
                            PropertyInfo[] m_piTypeProps = loType.GetProperties();
                            foreach (PropertyInfo m_piTypeProp in m_piTypeProps)
                            {
                                if (m_piTypeProp.CanRead)
                                {
                                    MethodInfo miGetMethod = m_piTypeProp.GetGetMethod();
                                    if (miGetMethod.GetParameters().Length == 0)
                                    {
                                        // Every readable parameterless property value is offered;
                                        // AddTreeNode itself drops nulls and unmapped types, so no
                                        // filtering is needed here.
                                        AddTreeNode(loTreeNode, m_piTypeProp.GetValue(aoTreeNodeData, null), m_piTypeProp.Name);
                                    }
                                }
                            }
                            if (aoTreeNodeData is IChildEnumerator)
                            {
                                IList m_oDataChildren = ((IChildEnumerator)aoTreeNodeData).GetChildList();
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    AddTreeNode(loTreeNode, m_oDataChild, null);
                                }
                            }
                            if (aoTreeNodeData is IList)
                            {
                                IList m_oDataChildren = (IList)aoTreeNodeData;
                                foreach (Object m_oDataChild in m_oDataChildren)
                                {
                                    AddTreeNode(loTreeNode, m_oDataChild, null);
                                }
                            }

                        }
                    }
                }
            }
            return loTreeNode;
        }

        /// <summary>
        /// Walks from the given node up through its parents and compares each node's data by
        /// reference, so objects that are only Equals-equal do not count. A null starting node or
        /// nodes without properties give false.
        /// </summary>
        private bool IsAncestorData(TreeNode aoNode, object aoData)
        {
            for (TreeNode loNode = aoNode; loNode != null; loNode = loNode.Parent)
            {
                ObjectPropertyTreeNodeProperties loProp = loNode.Tag as ObjectPropertyTreeNodeProperties;
                if (loProp != null && object.ReferenceEquals(loProp.TreeNodeData, aoData))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Re-initialises a node's view with the refresh flag set and updates its text. It can also
        /// rewrite its images in place and re-show the view. With abDeep it repeats for every
        /// descendant, but only the starting node can re-show its view.
        /// </summary>
        public void FireRefresh(TreeNode aoTreeNode, bool abDeep, bool abUpdateImages, bool abShowView)
        {
            ObjectPropertyTreeNodeProperties loTreeNodeProp = (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;
            if (loTreeNodeProp != null)
            {
                Object m_oTreeNodeData = loTreeNodeProp.TreeNodeData;
                IObjectPropertyTreeDataView loTreeNodeView = (IObjectPropertyTreeDataView)loTreeNodeProp.View;
                if (loTreeNodeView != null)
                {
                    loTreeNodeView.InitiateView(m_oTreeNodeData, aoTreeNode, true);
                    aoTreeNode.Text = loTreeNodeView.ViewName;

                    if (abUpdateImages)
                    {
                        aoTreeNode.ImageIndex = -1;
                        aoTreeNode.SelectedImageIndex = -1;
                        List<System.Drawing.Bitmap> lstImages = loTreeNodeView.ViewImages;
                        if (lstImages != null)
                        {
                            // The new images overwrite the node's existing block, starting at
                            // ImageShift, and are scaled to the list's image size. The block is
                            // only as long as the set appended when the node was built, and the
                            // slots after it belong to later nodes.
                            int lnInitialIndex = loTreeNodeProp.ImageShift;
                            int lnBmIndex = 0;
                            foreach (Image loImage in lstImages)
                            {
                                Bitmap bmp = new Bitmap(loImage, m_ilMain.ImageSize);

                                m_ilMain.Images[lnInitialIndex + lnBmIndex++] = bmp;
                            }
                            // The icon pair follows the node's current expansion state, using the
                            // same indices as the expand and collapse handlers.
                            if (!aoTreeNode.IsExpanded)
                            {
                                aoTreeNode.ImageIndex = loTreeNodeView.UnselectedImageIndex + loTreeNodeProp.ImageShift;
                                aoTreeNode.SelectedImageIndex = loTreeNodeView.SelectedImageIndex + loTreeNodeProp.ImageShift;
                            }
                            else
                            {
                                aoTreeNode.ImageIndex = loTreeNodeView.ExpandedUnselectedImageIndex + loTreeNodeProp.ImageShift;
                                aoTreeNode.SelectedImageIndex = loTreeNodeView.ExpandedSelectedImageIndex + loTreeNodeProp.ImageShift;
                            }
                        }
                    }
                    if (abShowView)
                    {
                        loTreeNodeView.ShowView(m_oTreeNodeData, aoTreeNode, true);
                    }
                }
            }
            // Descendants are visited even when this node has no properties, and each is refreshed
            // with abShowView false.
            if (abDeep)
            {
                foreach (TreeNode tn in aoTreeNode.Nodes)
                {
                    FireRefresh(tn, abDeep, abUpdateImages, false);
                }
            }
        }

        /// <summary>
        /// Drops the old node's context menu and clears the selection before selecting the new
        /// node, so selecting the node that is already selected still counts as a change. Passing
        /// null also takes down the docked view.
        /// </summary>
        public void SelectNode(TreeNode aoTreeNode)
        {
            if (this.SelectedNode != null)
            {
                this.SelectedNode.ContextMenuStrip = null;
                this.SelectedNode = null;
            }
            this.SelectedNode = aoTreeNode;
            if (aoTreeNode == null)
            {
                if (moCurrentView != null)
                {
                    DisposeCurrentView();
                    moCurrentView = null;
                }
            }
        }


        /// <summary>
        /// Depth-first search that returns true at the first node in the subtree whose view reports
        /// a background thread. For example, a root without a view and a grandchild whose view is
        /// busy gives true.
        /// </summary>
        public bool NodeHasBackgroundThread(TreeNode aoTreeNode)
        {
            ObjectPropertyTreeNodeProperties loTreeNodeProp =
                (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;

            if (loTreeNodeProp != null && loTreeNodeProp.View != null && loTreeNodeProp.View.HasBackgroundThread)
            {
                return true;
            }

            bool lbHasBackgroundThread = false;
            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                // The assignment stores each child's result and tests it at the same time, so the
                // loop stops at the first true.
                if (lbHasBackgroundThread = NodeHasBackgroundThread(loChildNode))
                {
                    break;
                }
            }
            return lbHasBackgroundThread;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasBackgroundThread
        {
            // True when any top-level subtree reports a background thread; an empty tree gives
            // false.
            get
            {
                bool lbHasBackgroundThread = false;
                foreach (TreeNode loNode in this.Nodes)
                {
                    lbHasBackgroundThread = NodeHasBackgroundThread(loNode);
                    if (lbHasBackgroundThread)
                    {
                        break;
                    }
                }
                return lbHasBackgroundThread;
            }
        }

        /// <summary>
        /// Visits every node in the subtree and asks each view that reports a background thread to
        /// stop it. There is no early exit, so a single call reaches all running views.
        /// </summary>
        public void StopBackgroundThread(TreeNode aoTreeNode)
        {
            ObjectPropertyTreeNodeProperties loTreeNodeProp =
                (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;

            if (loTreeNodeProp != null && loTreeNodeProp.View != null && loTreeNodeProp.View.HasBackgroundThread)
            {
                loTreeNodeProp.View.StopBackgroundThread();
            }

            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                StopBackgroundThread(loChildNode);
            }
        }
        /// <summary>
        /// Stops background threads across every top-level subtree.
        /// </summary>
        public void StopBackgroundThread()
        {
            foreach (TreeNode loNode in this.Nodes)
            {
                StopBackgroundThread(loNode);
            }
        }


        /// <summary>
        /// Same depth-first search as NodeHasBackgroundThread, but it tests each view's DataChanged
        /// flag.
        /// </summary>
        public bool NodeDataChanged(TreeNode aoTreeNode)
        {
            ObjectPropertyTreeNodeProperties loTreeNodeProp =
                (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;

            if (loTreeNodeProp != null && loTreeNodeProp.View != null && loTreeNodeProp.View.DataChanged)
            {
                return true;
            }

            bool lbDataChanged = false;
            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                if (lbDataChanged = NodeDataChanged(loChildNode))
                {
                    break;
                }
            }
            return lbDataChanged;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool DataChanged
        {
            // True when any node's view reports changed data; an empty tree gives false.
            get
            {
                bool lbDataChanged = false;
                foreach (TreeNode loNode in this.Nodes)
                {
                    lbDataChanged = NodeDataChanged(loNode);
                    if (lbDataChanged)
                    {
                        break;
                    }
                }
                return lbDataChanged;
            }
        }
        /// <summary>
        /// Disposes the view controls in a subtree and detaches each node's data and properties,
        /// leaving every Tag null.
        /// </summary>
        private void DisposeView(TreeNode aoTreeNode)
        {
            ObjectPropertyTreeNodeProperties loTreeNodeProp =
                (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;

            if (loTreeNodeProp != null)
            {
                if (loTreeNodeProp.View != null)
                {
                    ((UserControl)loTreeNodeProp.View).Dispose();
                }
                loTreeNodeProp.View = null;
                loTreeNodeProp.TreeNodeData = null;
                aoTreeNode.Tag = null;
            }
            foreach (TreeNode loChildNode in aoTreeNode.Nodes)
            {
                DisposeView(loChildNode);
            }
        }

        /// <summary>
        /// The params argument carries the recursion depth, and public callers leave it empty,
        /// which means level 0. Each node applies its own changes before its children do, and is
        /// refreshed after them. A null node stands for the whole tree. Only the level-0 call
        /// re-shows the selected node's view, once all changes are in.
        /// </summary>
        public void ApplyChanges(TreeNode aoTreeNode, bool abFireRefresh, params int[] aoParams)
        {
            int lnLevel = aoParams.Length > 0 ? aoParams[0] : 0;
            if (aoTreeNode != null)
            {
                ObjectPropertyTreeNodeProperties loTreeNodeProp =
                    (ObjectPropertyTreeNodeProperties)aoTreeNode.Tag;
                if (loTreeNodeProp != null)
                {
                    IObjectPropertyTreeDataView loTreeNodeView =
                        (IObjectPropertyTreeDataView)loTreeNodeProp.View;
                    if (loTreeNodeView != null)
                    {
                        loTreeNodeView.ApplyChanges();
                    }
                }
            }
            TreeNodeCollection oTreeNodeCollection;
            if (aoTreeNode == null)
            {
                oTreeNodeCollection = this.Nodes;
            }
            else
            {
                oTreeNodeCollection = aoTreeNode.Nodes;
            }
            foreach (TreeNode loChildNode in oTreeNodeCollection)
            {
                // Children receive level + 1, which is how only the outermost call reaches the
                // ShowView step.
                ApplyChanges(loChildNode, abFireRefresh, lnLevel + 1);
            }

            if (aoTreeNode != null)
            {
                if (abFireRefresh)
                {
                    // The refresh is shallow with images and view because the recursion has
                    // already visited each child.
                    FireRefresh(aoTreeNode, false, true, true);
                }
            }
            if (lnLevel == 0 && this.SelectedNode != null)
            {
                ShowView(this.SelectedNode);
            }

        }

        /// <summary>
        /// Applies changes across the whole tree without refreshing nodes, then re-shows the
        /// selected view. For example, the call becomes ApplyChanges(null, false) at level 0, and
        /// the top-level nodes run at level 1.
        /// </summary>
        public void ApplyChanges()
        {
            ApplyChanges(null, false, new int[] {});
        }


        [Category("Behavior")]
        [Description("Specifies tool strip where view tool strip items will be shown.")]
        public ToolStrip ToolStrip
        {
            // Host strip that receives the displayed view's tool strip items; while it is null, no
            // tool strip merging happens.
            get
            {
                return m_tsFormToolStrip;
            }
            set
            {
                m_tsFormToolStrip = value;
            }
        }
        [Category("Behavior")]
        [Description("Specifies System.Windows.Forms.Panel where the view will be placed.")]
        public Panel ViewPanel
        {
            // Panel that hosts the docked view. ShowView clears and fills it without a null check,
            // so it must be set before any node is selected.
            get
            {
                return m_pnlViewPanel;
            }
            set
            {
                m_pnlViewPanel = value;
            }
        }
        [Category("Behavior")]
        [Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
        public MenuStrip MenuStrip
        {
            // Host menu strip. Menu merging also needs a registered or default
            // ToolStripDropDownItem to receive the entries.
            get
            {
                return m_msFormMenuStrip;
            }
            set
            {
                m_msFormMenuStrip = value;
            }
        }
        /// <summary>
        /// The key must be the view type's full name, as ShowView looks it up with
        /// GetType().FullName, and a second call for the same key replaces the first. Registering
        /// under "DefaultMenuItem" is the same as setting DefaultMenuItem.
        /// </summary>
        public void RegisterMenuItem(string asViewClass, ToolStripItem amiMenuItem)
        {
            m_hstMenuItems[asViewClass] = amiMenuItem;
        }
        [Category("Behavior")]
        [Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
        public ToolStripItem DefaultMenuItem
        {
            // Fallback host item for views with no registered item. Merging takes place only when
            // the value is a ToolStripDropDownItem.
            get
            {
                return m_hstMenuItems["DefaultMenuItem"];
            }
            set
            {
                m_hstMenuItems["DefaultMenuItem"] = value;
            }
        }
        void ObjectPropertyTreeView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Passes the help request to the displayed view, if there is one.
            if (moCurrentView != null)
            {
                moCurrentView.OnViewHelpRequested(hlpevent);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds the image lists made in InitializeComponent and in
            // the Structure setter, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container and a 16x16 image list. The Structure setter replaces that list
        /// before any node is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ilMain = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_ilMain
            // 
            this.m_ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.m_ilMain.ImageSize = new System.Drawing.Size(16, 16);
            this.m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
            this.ResumeLayout(false);

        }

    }
}
