/*
 * Builds a Windows Forms tree from two XML inputs. The structure document maps data element names
 * to view classes and sets the tree's image list and font, and the data element's child elements
 * become nodes. Each node's Tag holds an XmlTreeNodeProperties with its data element, its view and
 * the offset of its images. Selecting a node shows its view in the host panel and lends the view's
 * tool strip, menu strip, toolbar and context menu items to the host's controls; switching away
 * hands them back. Structure must be set before TreeData, and ViewPanel before any node is
 * selected; tree-wide operations recurse through the nodes' views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Xml.Serialization;

using Cylarel.TreeView.Licensing;
using ResourceLoader = Cylarel.Licensing.ResourceLoader;

namespace Cylarel.TreeView {
    /// <summary>
    /// The LicenseProvider attribute tells LicenseManager.Validate in the constructor which
    /// provider to use, and the ILicenseKeyProvider members further down supply the key text, file
    /// name and settings.
    /// </summary>
    [LicenseProvider(typeof(Cylarel.TreeView.Licensing.LicenseProvider))]
    public class XmlTreeView : System.Windows.Forms.TreeView, ILicenseKeyProvider {
        // File name that is used to store the license key in the embedded resource dll.
        internal static readonly string m_sParameters = "Parameters.txt";        
        
        #region Private Members
        /// <summary>
        /// Owns the designer-made image list and context menu strip, and every image list the
        /// Structure setter creates; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced in the Structure setter; after that, index 0 is a blank image and each view's
        /// images are appended in the order AddTreeNode meets the views.
        /// </summary>
        ImageList m_ilMain;
        ContextMenuStrip cmsXmlTreeView;

        /// <summary>
        /// Queried with XPath for its ImageList, Font and TreeNode elements; its root element's
        /// ShowRoot attribute decides whether the data root itself becomes a node.
        /// </summary>
        XmlDocument m_xmlTreeStructure;
        /// <summary>
        /// Data element stored by TreeData; its child elements become the tree's nodes.
        /// </summary>
        XmlElement m_xDataRoot;
        /// <summary>
        /// View now in the panel, or null; its CanSwitch gates every selection change.
        /// </summary>
        IXmlTreeDataView moCurrentView;

        /// <summary>
        /// Host controls assigned through the ToolStrip, ViewPanel and MenuStrip properties; the
        /// merging code skips a null strip, but ShowView uses the panel without a null check.
        /// </summary>
        ToolStrip m_tsFormToolStrip = null;
        Panel m_pnlViewPanel = null;
        MenuStrip m_msFormMenuStrip = null;

        /// <summary>
        /// The host's ToolBar and MainMenu, for views that give ToolBar buttons and a ContextMenu.
        /// They are null until the host assigns them, like the strips above. The menu items are
        /// keyed like m_hstMenuItems.
        /// </summary>
        ToolBar mtbrFormToolbar = null;
        MainMenu m_mnuFormMenu = null;
        Dictionary<string, MenuItem> m_hstFormMenuItems = new Dictionary<string, MenuItem>();

        /// <summary>
        /// Host menu strip items keyed by view type FullName, plus the "DefaultMenuItem" key used
        /// for views that have no entry of their own.
        /// </summary>
        Dictionary<string, ToolStripItem> m_hstMenuItems = new Dictionary<string, ToolStripItem>();

        //Dictionary that keeps track of instances of one instance views.
        Dictionary<string, IXmlTreeDataView> m_dicOneInstanceViews = new Dictionary<string, IXmlTreeDataView>();
        
        /// <summary>
        /// Node that was selected when the current view was shown; it is handed to the view's
        /// ShowView.
        /// </summary>
        TreeNode moCurrentNode = null;

        /// <summary>
        /// Result of LicenseManager.Validate; the Structure and TreeData setters refuse to load
        /// while its IsValid is false.
        /// </summary>
        Cylarel.TreeView.Licensing.License license = null;        

        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Hooks the tree's expand, collapse, select and mouse events to handlers that forward to
        /// the node's view, then validates the license.
        /// </summary>
        public XmlTreeView()
        {
            InitializeComponent();

            // An empty ContextMenu exists from the start so AfterSelect can clear it and merge the
            // view's menu into it.
            this.ContextMenu = new ContextMenu();

            MouseUp += new MouseEventHandler(XmlTreeView_MouseUp);
            MouseDown += new MouseEventHandler(XmlTreeView_MouseDown);

            BeforeExpand += new TreeViewCancelEventHandler(XmlTreeView_BeforeExpand);
            AfterExpand += new TreeViewEventHandler(XmlTreeView_AfterExpand);

            BeforeCollapse += new TreeViewCancelEventHandler(XmlTreeView_BeforeCollapse);
            AfterCollapse += new TreeViewEventHandler(XmlTreeView_AfterCollapse);

            BeforeSelect += new TreeViewCancelEventHandler(XmlTreeView_BeforeSelect);
            AfterSelect += new TreeViewEventHandler(XmlTreeView_AfterSelect);

            // LicenseManager.Validate throws LicenseException instead of returning when no valid
            // license is granted, so construction fails then.
            license = (Cylarel.TreeView.Licensing.License)LicenseManager.Validate(typeof(XmlTreeView), this);
            // Only at run time does the license record the assembly that called this constructor
            // and this component's own assembly.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime) {
                license.CallingAssembly = Assembly.GetCallingAssembly();
                license.LicensedAssembly = Assembly.GetExecutingAssembly();
            }

            // Seeding the key lets the DefaultMenuItem getter and the fallback lookups in ShowView
            // and DisposeCurrentView use the indexer without a KeyNotFoundException before a
            // default is assigned.
            m_hstMenuItems["DefaultMenuItem"] = null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // components also holds the image lists created by the Structure setter, so they are
            // released here.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlTreeView));
            this.m_ilMain = new System.Windows.Forms.ImageList(this.components);
            this.cmsXmlTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // m_ilMain
            // 
            this.m_ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.m_ilMain, "m_ilMain");
            this.m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cmsXmlTreeView
            // 
            this.cmsXmlTreeView.Name = "cmsXmlTreeView";
            resources.ApplyResources(this.cmsXmlTreeView, "cmsXmlTreeView");
            this.ContextMenuStrip = this.cmsXmlTreeView;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.XmlTreeView_HelpRequested);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region TreeView Events
        /// <summary>
        /// Lets the node's view veto the expansion through e.Cancel; a node with no Tag or no view
        /// expands unnoticed.
        /// </summary>
        void XmlTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
            TreeNode loParentNode = e.Node;
            XmlTreeNodeProperties lContent = (XmlTreeNodeProperties)loParentNode.Tag;
            if (lContent != null) {
                IXmlTreeDataView loView = (IXmlTreeDataView)lContent.View;
                if (loView != null) {
                    loView.BeforeExpand(e);
                }
            }
        }

        /// <summary>
        /// Switches the icons to the view's expanded images; the view's indexes count from its own
        /// first image, so ImageShift is added, e.g. shift 4 and ExpandedUnselectedImageIndex 2
        /// give index 6.
        /// </summary>
        void XmlTreeView_AfterExpand(object sender, TreeViewEventArgs e) {
            TreeNode loParentNode = e.Node;
            XmlTreeNodeProperties lContent = (XmlTreeNodeProperties)loParentNode.Tag;
            if (lContent != null) {
                IXmlTreeDataView loView = (IXmlTreeDataView)lContent.View;
                if (loView != null) {
                    loView.AfterExpand();
                    loParentNode.ImageIndex = loView.ExpandedUnselectedImageIndex +
                        lContent.ImageShift;
                    loParentNode.SelectedImageIndex = loView.ExpandedSelectedImageIndex +
                        lContent.ImageShift;
                }
            }
        }

        /// <summary>
        /// Lets the node's view veto the collapse through e.Cancel, as BeforeExpand does for
        /// expansion.
        /// </summary>
        void XmlTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e) {
            TreeNode loParentNode = e.Node;
            XmlTreeNodeProperties lContent = (XmlTreeNodeProperties)loParentNode.Tag;
            if (lContent != null) {
                IXmlTreeDataView loView = (IXmlTreeDataView)lContent.View;
                if (loView != null) {
                    loView.BeforeCollapse(e);
                }
            }
        }

        /// <summary>
        /// Restores the collapsed icons with the same ImageShift arithmetic as AfterExpand.
        /// </summary>
        void XmlTreeView_AfterCollapse(object sender, TreeViewEventArgs e) {
            TreeNode loParentNode = e.Node;
            XmlTreeNodeProperties lContent = (XmlTreeNodeProperties)loParentNode.Tag;
            if (lContent != null) {
                IXmlTreeDataView loView = (IXmlTreeDataView)lContent.View;
                if (loView != null) {
                    loView.AfterCollapse();
                    loParentNode.ImageIndex = loView.UnselectedImageIndex +
                        lContent.ImageShift;
                    loParentNode.SelectedImageIndex = loView.SelectedImageIndex +
                        lContent.ImageShift;
                }
            }
        }

        /// <summary>
        /// While the shown view reports CanSwitch false, every selection change is cancelled, so
        /// the selection and the panel stay together.
        /// </summary>
        void XmlTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            if (moCurrentView != null && !moCurrentView.CanSwitch) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the new selection's view and wires its menus; SelectNode calls this directly with
        /// null arguments, so it must not read sender or e.
        /// </summary>
        void XmlTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
            if (SelectedNode != null) {
                // A node with no Tag gets TreeNodeProperties.Empty, which ShowView answers by
                // clearing the panel.
                if (SelectedNode.Tag == null) {
                    SelectedNode.Tag = TreeNodeProperties.Empty;
                }

                XmlTreeNodeProperties lContent = (XmlTreeNodeProperties)SelectedNode.Tag;
                ShowView(lContent);

                IXmlTreeDataView loView = (IXmlTreeDataView)lContent.View;

                // The view's ContextMenuStrip becomes the node's own; SelectNode clears it from
                // the node being left.
                if (loView != null)
                    SelectedNode.ContextMenuStrip = loView.ContextMenuStrip;

                // A view's ContextMenu is merged into the tree's own.
                ContextMenu.MenuItems.Clear();
                // Clearing first drops the previous view's merged items; a view without a
                // ContextMenu leaves the tree's menu empty.
                if (loView != null && ((Control)loView).ContextMenu != null)
                    ContextMenu.MergeMenu(((Control)loView).ContextMenu);
            }
        }
    
        /// <summary>
        /// Any button press selects the node under the mouse, so a right-click selects before a
        /// menu appears; Cursor.Position is turned into client coordinates, and empty space gives
        /// null.
        /// </summary>
        void XmlTreeView_MouseDown(object sender, MouseEventArgs e) {
            if (moCurrentView == null || moCurrentView.CanSwitch) {
                SelectedNode = GetNodeAt(PointToClient(Cursor.Position));
            }
        }

        void XmlTreeView_MouseUp(object sender, MouseEventArgs e) {
            if (moCurrentView == null || moCurrentView.CanSwitch) {
                if (SelectedNode != null) {
                    XmlTreeNodeProperties loContent =
                        (XmlTreeNodeProperties)SelectedNode.Tag;
                    int lnButtons = (int)e.Button;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lets the current view release itself, then hands back every item ShowView lent from it
        /// to the host's tool strip, menu strip, toolbar and main menu; moCurrentView must be
        /// non-null, and callers clear or replace it afterwards.
        /// </summary>
        private void DisposeCurrentView() {
            ToolStripItem[] loStripItems = null;
            int lnIndex = 0;

            moCurrentView.DisposeView();

            if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null) {
                // Items are gathered into an array first because adding a ToolStripItem to another
                // strip takes it out of the host strip, which would change the collection being
                // enumerated; the array has the host's count, so unused slots stay null and are
                // skipped.
                loStripItems = new ToolStripItem[m_tsFormToolStrip.Items.Count];
                lnIndex = 0;
                foreach (ToolStripItem loStripItem in m_tsFormToolStrip.Items) {
                    // ShowView tagged each lent item with the view's own strip, which is how this
                    // view's items are told apart from the host's.
                    if (loStripItem.Tag == moCurrentView.FormToolStrip) {
                        loStripItems[lnIndex++] = loStripItem;
                    }
                }

                foreach (ToolStripItem loStripItem in loStripItems) {
                    if (loStripItem != null) {
                        moCurrentView.FormToolStrip.Items.Add(loStripItem);
                    }
                }
            }

            if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null) {
                ToolStripItem loItem = null;
                // Same lookup as in ShowView, type FullName entry else "DefaultMenuItem", so the
                // items are taken back from the host item they were put under.
                if (
                    !m_hstMenuItems.ContainsKey(moCurrentView.GetType().FullName)
                    )
                    loItem = m_hstMenuItems["DefaultMenuItem"];
                else
                    loItem = m_hstMenuItems[moCurrentView.GetType().FullName];

                if (loItem != null) {
                    if (loItem is ToolStripDropDownItem) {
                        ToolStripDropDownItem loDropDownItem =
                            (ToolStripDropDownItem)loItem;

                        loStripItems = new ToolStripItem[loDropDownItem.DropDown.Items.Count];
                        lnIndex = 0;
                        foreach (ToolStripItem loDropDownStripItem in loDropDownItem.DropDown.Items) {
                            if (loDropDownStripItem.Tag == moCurrentView.FormMenuStrip) {
                                loStripItems[lnIndex++] = loDropDownStripItem;
                            }
                        }

                        // Items return under the first item of the view's menu strip, where
                        // ShowView took them from; it must be a ToolStripDropDownItem.
                        loDropDownItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];
                        foreach (ToolStripItem loDropDownStripItem in loStripItems) {
                            if (loDropDownStripItem != null) {
                                loDropDownItem.DropDown.Items.Add(loDropDownStripItem);
                            }
                        }
                    }
                }
            }

            if (mtbrFormToolbar != null) {
                // The view's images leave the end of the toolbar's list, and its buttons' image
                // indexes go back by the offset ShowView added.
                int lnOffset = 0;
                // Example: the toolbar had 5 images and the view added 3, giving 8; the loop
                // removes indexes 7, 6 and 5, the offset becomes 5, and a button at 6 goes back to
                // 1. This relies on the view's images still being the last in the list.
                if (moCurrentView.ToolbarImageList != null) {
                    ImageList loImages = mtbrFormToolbar.ImageList;
                    int lnCount = loImages.Images.Count;
                    for (int i = 0; i < moCurrentView.ToolbarImageList.Images.Count; i++)
                        loImages.Images.RemoveAt(lnCount - i - 1);
                    lnOffset = loImages.Images.Count;
                }
                if (moCurrentView.ToolbarButtons != null) {
                    foreach (ToolBarButton loButton in moCurrentView.ToolbarButtons) {
                        // Only buttons still on the toolbar are removed and shifted back; any
                        // other button of the view keeps its index.
                        if (mtbrFormToolbar.Buttons.Contains(loButton)) {
                            mtbrFormToolbar.Buttons.Remove(loButton);
                            loButton.ImageIndex -= lnOffset;
                        }
                    }
                }
            }

            ContextMenu loViewMenu = ((Control)moCurrentView).ContextMenu;
            MenuItem loFormMenuItem = GetFormMenuItem();
            if (m_mnuFormMenu != null && loViewMenu != null && loFormMenuItem != null) {
                // MergeMenu added copies of the view's items, so they are found by their text.
                List<MenuItem> loMenuItems = new List<MenuItem>();
                // Matches are listed first and removed afterwards, since removing from MenuItems
                // while enumerating it would change the collection; any item under the host item
                // with a matching Text is removed.
                foreach (MenuItem loMenuItem in loFormMenuItem.MenuItems)
                    foreach (MenuItem loViewMenuItem in loViewMenu.MenuItems)
                        if (loMenuItem.Text == loViewMenuItem.Text)
                            loMenuItems.Add(loMenuItem);
                foreach (MenuItem loMenuItem in loMenuItems)
                    loFormMenuItem.MenuItems.Remove(loMenuItem);
            }
        }

        /// <summary>
        /// The MainMenu item registered for the current view's type, else the "DefaultMenuItem" one.
        /// </summary>
        private MenuItem GetFormMenuItem() {
            // Gives null when neither key is registered, and the callers then leave the main menu
            // alone; needs a non-null moCurrentView.
            MenuItem loItem = null;
            if (!m_hstFormMenuItems.TryGetValue(moCurrentView.GetType().FullName, out loItem))
                m_hstFormMenuItems.TryGetValue("DefaultMenuItem", out loItem);
            return loItem;
        }

        /// <summary>
        /// Replaces the panel's view with the one in aoTagProps. If the current view cannot switch,
        /// nothing changes; otherwise the old view is disposed and its items returned, the panel is
        /// cleared unless a one-instance view stays, and the new view's items are merged before
        /// BeforeShowView, ShowView and AfterShowView run. Empty properties or properties without a
        /// view leave the panel empty and no current view.
        /// </summary>
        private void ShowView(XmlTreeNodeProperties aoTagProps) {

            // The old view's items are returned before the new view's are merged, so the host
            // holds only one view's items at a time.
            if (moCurrentView != null &&
                moCurrentView.CanSwitch) {
                DisposeCurrentView();
            }

            if (moCurrentView == null ||
                moCurrentView.CanSwitch) {
                moCurrentNode = SelectedNode;

                string lsPrevViewType = "";
                bool lbOneInstance = false;

                // A one-instance view is left in the panel so showing it for another node doesn't
                // remove and re-add the control; the panel is cleared further down only when the
                // new view's type differs.
                if (moCurrentView != null) {
                    lsPrevViewType = moCurrentView.GetType().FullName;
                    IXmlTreeDataView loView = null;
                    m_dicOneInstanceViews.TryGetValue(lsPrevViewType, out loView);
                    if (loView == null) {
                        m_pnlViewPanel.Controls.Clear();
                    } else {
                        // do not remove one instance views
                        lbOneInstance = true;
                    }
                } else {
                    m_pnlViewPanel.Controls.Clear();
                }

                // Empty is what AfterSelect puts on nodes that had no Tag.
                if (!aoTagProps.Equals(TreeNodeProperties.Empty)) {
                    if (aoTagProps.View != null) {
                        moCurrentView = (IXmlTreeDataView)aoTagProps.View;

                        if (lbOneInstance && lsPrevViewType != moCurrentView.GetType().FullName) {
                            m_pnlViewPanel.Controls.Clear();
                        }

                        // Each item is tagged with the view's strip so DisposeCurrentView can find
                        // it; AddRange then moves the items onto the host strip, taking them off
                        // the view's, and the array avoids changing the collection during
                        // enumeration.
                        if (moCurrentView.FormToolStrip != null && m_tsFormToolStrip != null) {
                            ToolStripItem[] loStripItems = new ToolStripItem[moCurrentView.FormToolStrip.Items.Count];
                            int lnIndex = 0;
                            foreach (ToolStripItem loStripItem in moCurrentView.FormToolStrip.Items) {
                                loStripItem.Tag = moCurrentView.FormToolStrip;
                                loStripItems[lnIndex++] = loStripItem;
                            }

                            m_tsFormToolStrip.Items.AddRange(loStripItems);
                        }

                        // The drop-down items of the view's first menu strip item move under the
                        // host item registered for the view's type, else under the default one; a
                        // null or non-drop-down host item receives nothing.
                        if (m_msFormMenuStrip != null && moCurrentView.FormMenuStrip != null) {
                            ToolStripItem loItem = null;
                            if (
                                !m_hstMenuItems.ContainsKey(moCurrentView.GetType().FullName)
                                )
                                loItem = m_hstMenuItems["DefaultMenuItem"];
                            else
                                loItem = m_hstMenuItems[moCurrentView.GetType().FullName];

                            if (loItem != null) {
                                if (loItem is ToolStripDropDownItem) {
                                    ToolStripDropDownItem loDropDownItem =
                                        (ToolStripDropDownItem)loItem;

                                    ToolStripDropDownItem loViewDropDownItem = (ToolStripDropDownItem)moCurrentView.FormMenuStrip.Items[0];

                                    ToolStripItem[] loStripItems = new ToolStripItem[loViewDropDownItem.DropDown.Items.Count];
                                    int lnIndex = 0;
                                    foreach (ToolStripItem loDropDownStripItem in loViewDropDownItem.DropDown.Items) {
                                        loDropDownStripItem.Tag = moCurrentView.FormMenuStrip;
                                        loStripItems[lnIndex++] = loDropDownStripItem;
                                    }

                                    loDropDownItem.DropDown.Items.AddRange(loStripItems);
                                }
                            }
                        }

                        if (mtbrFormToolbar != null) {
                            // The view's images are appended to the toolbar's, so its buttons'
                            // image indexes move by the count before the append.
                            int lnOffset = 0;
                            // Example: the host list has 5 images and the view 3, which land at 5,
                            // 6 and 7, so a view button with ImageIndex 1 becomes 6.
                            if (moCurrentView.ToolbarImageList != null) {
                                lnOffset = mtbrFormToolbar.ImageList.Images.Count;
                                foreach (Image loImage in moCurrentView.ToolbarImageList.Images)
                                    mtbrFormToolbar.ImageList.Images.Add(loImage);
                            }
                            if (moCurrentView.ToolbarButtons != null) {
                                foreach (ToolBarButton loButton in moCurrentView.ToolbarButtons) {
                                    mtbrFormToolbar.Buttons.Add(loButton);
                                    loButton.ImageIndex += lnOffset;
                                }
                            }
                        }

                        // MergeMenu copies the view's context menu items under the registered
                        // MainMenu item; DisposeCurrentView later removes them by text.
                        ContextMenu loViewMenu = ((Control)moCurrentView).ContextMenu;
                        MenuItem loFormMenuItem = GetFormMenuItem();
                        if (m_mnuFormMenu != null && loViewMenu != null && loFormMenuItem != null) {
                            loFormMenuItem.MergeMenu(loViewMenu);
                        }

                        ((UserControl)moCurrentView).Dock = DockStyle.Fill;
                        // Docking comes before the control enters the panel; false is passed to
                        // the show calls here, while FireRefresh passes true to the two-argument
                        // ShowView.
                        moCurrentView.BeforeShowView(false);

                        // The control is added unless it is the one-instance view of the same type
                        // that already sits in the panel.
                        if (!lbOneInstance || lsPrevViewType != moCurrentView.GetType().FullName) {
                            m_pnlViewPanel.Controls.Add((UserControl)moCurrentView);
                        }
                        moCurrentView.ShowView(aoTagProps.TreeNodeData, moCurrentNode,
                            false);
                        moCurrentView.AfterShowView(false);
                        return;
                    }
                }

                // Reached for Empty properties or properties without a view.
                m_pnlViewPanel.Controls.Clear();
                moCurrentView = null;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// A non-null document replaces the image list and may set the font; null is ignored and
        /// keeps the old document. Throws when the license is not valid; TreeData needs this set
        /// first, since nodes look up their TreeNode elements in it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlDocument Structure {
            get {
                return m_xmlTreeStructure;
            }
            set {
                if (value != null) {
                    if (!license.IsValid) {
                        throw new Exception("Illegal use of the Cylarel.TreeView componenet");
                    }

                    m_xmlTreeStructure = value;
                    // A fresh list per document, so images appended for an earlier document are
                    // not in it.
                    m_ilMain = new ImageList(components);
                    XmlElement loImageList =
                        (XmlElement)m_xmlTreeStructure.SelectSingleNode("//ImageList");

                    ColorDepth lnColors = ColorDepth.Depth16Bit;
                    int lnWidth = 16, lnHeight = 16;
                    if (loImageList != null) {
                        // ColorDepth is parsed by enum name, and Enum.Parse throws on an unknown
                        // one; a missing attribute gives Depth16Bit.
                        lnColors = (ColorDepth)
                                        (
                                                loImageList.HasAttribute("ColorDepth") ?
                                                (int)Enum.Parse(typeof(ColorDepth),
                                                        loImageList.GetAttribute("ColorDepth")) :
                                                (int)ColorDepth.Depth16Bit
                                        );
                        // A missing attribute reads as an empty string, which int.Parse rejects,
                        // so missing or non-numeric Width and Height both fall back to 16.
                        try {
                            lnWidth = int.Parse(loImageList.GetAttribute("Width"));
                        } catch (Exception) {
                            lnWidth = 16;
                        }

                        try {
                            lnHeight = int.Parse(loImageList.GetAttribute("Height"));
                        } catch (Exception) {
                            lnHeight = 16;
                        }
                    }

                    m_ilMain.ColorDepth = lnColors;
                    m_ilMain.ImageSize = new Size(lnWidth, lnHeight);
                    m_ilMain.TransparentColor = Color.Transparent;

                    // Index 0 is a blank transparent image of the list's size, so the first view's
                    // images begin at index 1.
                    Bitmap gTempBitmap = new Bitmap(lnWidth, lnHeight);
                    Graphics gObject = Graphics.FromImage(gTempBitmap);

                    Brush gBrush = new SolidBrush(System.Drawing.Color.Transparent);
                    gObject.FillRectangle(gBrush, 0, 0, lnWidth, lnHeight);
                    m_ilMain.Images.Add(gTempBitmap, Color.Transparent);


                    gObject.Dispose();

                    // Assigning the tree's ImageList makes it draw its icons from the new list.
                    ImageList = m_ilMain;

                    // The first Font element, if any, is turned into a Font by
                    // ResourceLoader.GetFont; a null result keeps the current font.
                    XmlElement loFont =
                        (XmlElement)m_xmlTreeStructure.SelectSingleNode("//Font");
                    if (loFont != null) {
                        Font loTempFont = ResourceLoader.GetFont(loFont);

                        if (loTempFont != null) {
                            this.Font = loTempFont;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A non-null element rebuilds the whole tree from it; null is ignored. Throws when the
        /// license is not valid; without a Structure the element is only stored and no nodes are
        /// built.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlElement TreeData {
            get {
                return m_xDataRoot;
            }
            set {
                if (value != null) {
                    if (!license.IsValid) {
                        throw new Exception("Illegal use of the Cylarel.TreeView componenet");
                    }

                    m_xDataRoot = value;
                    if (m_xDataRoot != null
                        && m_xmlTreeStructure != null) {
                        // The old view is disposed before the nodes go. Its merged toolbar and
                        // menu items are returned to its own strips.
                        if (moCurrentView != null) {
                            DisposeCurrentView();
                        }
                        moCurrentView = null;

                        Nodes.Clear();

                        // ShowRoot must equal bool.TrueString, "True", exactly; then the data root
                        // is one expanded top node, otherwise each child element becomes a top
                        // node, and text or comment children are skipped.
                        if (m_xmlTreeStructure.DocumentElement.GetAttribute("ShowRoot") == bool.TrueString) {
                            TreeNode loRootNode = AddTreeNode(null, m_xDataRoot);
                            if (loRootNode != null)
                                loRootNode.Expand();
                        } else {
                            foreach (XmlNode loNode in m_xDataRoot.ChildNodes) {
                                if (loNode.NodeType == XmlNodeType.Element) {
                                    AddTreeNode(null, (XmlElement)loNode);
                                }
                            }
                        }

                        // Selecting the first top node shows its view, which needs ViewPanel set.
                        if (Nodes.Count > 0)
                            SelectNode(Nodes[0]);
                    }
                }
            }
        }

        #endregion

        #region Add Node

        /// <summary>
        /// Builds the node for one data element and, recursively, its element children, and returns
        /// it; returns null, skipping the whole subtree, when the element's skip attribute tested
        /// below is "True". The view comes first from the parent view's indexer, otherwise from the
        /// ViewClass of the structure TreeNode matching the element.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode aoParent, XmlElement axTreeNodeData) {
            TreeNode loTreeNode = null;
            if (axTreeNodeData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString) {
                loTreeNode = new TreeNode();

                IXmlTreeDataView loView = null;

                bool lbWithNewView = true;

                // A parent view can hand out the child's view through its indexer; then no
                // structure lookup is made and the view is only re-initiated.
                if (aoParent != null) {
                    XmlTreeNodeProperties loNodinfo = (XmlTreeNodeProperties)aoParent.Tag;
                    if (loNodinfo != null && loNodinfo.View != null
                        && ((IXmlTreeDataView)loNodinfo.View)[axTreeNodeData] != null) {

                        loView = (IXmlTreeDataView)((IXmlTreeDataView)loNodinfo.View)[axTreeNodeData];
                        loView.InitiateView(axTreeNodeData, loTreeNode, false);
                        lbWithNewView = false;
                    }
                }

                XmlElement loTreeNodeStructure = null;
                if (lbWithNewView) {
                    // Example: an element ns:Item is looked up as //TreeNode[@Prefix='ns' and
                    // @LocalName='Item'], then as //TreeNode[@LocalName='Item'] if the first finds
                    // nothing.
                    loTreeNodeStructure = (XmlElement)m_xmlTreeStructure.SelectSingleNode(
                        "//TreeNode[@Prefix='" + axTreeNodeData.Prefix +
                        "' and @LocalName='" + axTreeNodeData.LocalName + "']");
                    if (loTreeNodeStructure == null) {
                        loTreeNodeStructure = (XmlElement)m_xmlTreeStructure.SelectSingleNode(
                            "//TreeNode[@LocalName='" + axTreeNodeData.LocalName + "']");
                    }
                }

                if (loTreeNodeStructure != null) {
                    string lsViewName = loTreeNodeStructure.GetAttribute("ViewClass");

                    // A blank ViewClass means no view. Type.GetType resolves the name as
                    // assembly-qualified, or within the calling assembly or mscorlib, and a null
                    // result raises TypeLoadException naming the class.
                    if (lsViewName.Trim() != string.Empty) {
                        // Unless OneInstance is "True", each node gets its own instance; otherwise
                        // one instance per type FullName is shared by all such nodes and
                        // re-initiated with each node's element.
                        if (loTreeNodeStructure.GetAttribute("OneInstance") != bool.TrueString) {
                            Type loViewType = Type.GetType(lsViewName);
                            if (loViewType != null) {
                                loView = (IXmlTreeDataView)Activator.CreateInstance(loViewType);
                                loView.InitiateView(axTreeNodeData, loTreeNode, false);
                            } else {
                                throw new TypeLoadException("Couldn't find " + lsViewName + " class definition.");
                            }
                        } else {
                            Type loViewType = Type.GetType(lsViewName);
                            if (loViewType != null) {
                                m_dicOneInstanceViews.TryGetValue(loViewType.FullName, out loView);
                                if (loView == null) {
                                    loView = (IXmlTreeDataView)Activator.CreateInstance(loViewType);
                                    loView.InitiateView(axTreeNodeData, loTreeNode, false);
                                    m_dicOneInstanceViews[loViewType.FullName] = loView;
                                } else {
                                    loView.InitiateView(axTreeNodeData, loTreeNode, false);
                                }
                            } else {
                                throw new TypeLoadException("Couldn't find " + lsViewName + " class definition.");
                            }
                        }
                    }
                }

                // Stays -1 when the node has no view or its view has no images.
                int lnImageShift = -1;

                // Only nodes with a view are added to the tree here; a node without one gets its
                // LocalName as text and is returned unattached, with its children still built
                // under it.
                if (loView != null) {
                    if (aoParent == null)
                        Nodes.Add(loTreeNode);
                    else
                        aoParent.Nodes.Add(loTreeNode);

                    loTreeNode.Text = loView.ViewName;

                    loTreeNode.ImageIndex = -1;
                    loTreeNode.SelectedImageIndex = -1;

                    System.Collections.Generic.List<Bitmap> loImages = loView.ViewImages;

                    if (loImages != null) {
                        // Example: the list holds 4 images (the blank one plus 3 earlier ones), so
                        // the shift is 4; the view's 3 images land at 4 to 6, and
                        // UnselectedImageIndex 0 and SelectedImageIndex 1 give 4 and 5.
                        lnImageShift = m_ilMain.Images.Count;

                        foreach (Image loImage in loImages) {
                            m_ilMain.Images.Add(loImage);
                        }
                        loTreeNode.ImageIndex = loView.UnselectedImageIndex + lnImageShift;
                        loTreeNode.SelectedImageIndex = loView.SelectedImageIndex + lnImageShift;
                    }
                } else {
                    loTreeNode.Text = axTreeNodeData.LocalName;
                }

                // InitiateView was handed the node and may have set its Tag; the properties are
                // made only if it stayed null.
                if (loTreeNode.Tag == null) {
                    XmlTreeNodeProperties loNodeinfo =
                        new XmlTreeNodeProperties(axTreeNodeData, loTreeNodeStructure,
                            loView, lnImageShift);
                    loTreeNode.Tag = loNodeinfo;
                }

                // Children are built after the Tag is set, so a child's parent-view lookup finds
                // this node's view.
                foreach (XmlNode loChild in axTreeNodeData.ChildNodes) {
                    if (loChild.NodeType == XmlNodeType.Element) {
                        AddTreeNode(loTreeNode, (XmlElement)loChild);
                    }
                }
            }

            return loTreeNode;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method that is used to refresh a node.
        /// </summary>
        /// <param name="aoTreeNode">
        /// Node that has to be refreshed.
        /// </param>
        /// <param name="abDeep">
        /// If true all node childs will be refreshed as well.
        /// </param>

        public void FireRefresh(TreeNode aoTreeNode, bool abDeep, bool abUpdateImages,
	            bool abShowView) {

            // abUpdateImages overwrites, in place, the image slots starting at the node's
            // ImageShift with the view's current images resized to the list size, then sets the
            // icons for the node's expanded state; abShowView calls the view's two-argument
            // ShowView. Children in a deep refresh are refreshed with abShowView false.
            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;

            if (loTagProps != null) {
                XmlElement loTreeNodeData = loTagProps.TreeNodeData;
                IXmlTreeDataView loView = (IXmlTreeDataView)loTagProps.View;

                if (loView != null) {
                    // true marks a refresh, where AddTreeNode passes false on the first build.
                    loView.InitiateView(loTreeNodeData, aoTreeNode, true);
		            aoTreeNode.Text = loView.ViewName;

                    if (abUpdateImages) {
                        aoTreeNode.ImageIndex = -1;
                        aoTreeNode.SelectedImageIndex = -1;

                        System.Collections.Generic.List<Bitmap> loViewImages = loView.ViewImages;

                        if (loViewImages != null) {
                            int lnImageShift = loTagProps.ImageShift;

                            int lnIndex = 0;
                            foreach (Image loImage in loViewImages) {
                                Bitmap loResizedImage = new Bitmap(loImage,
                                    m_ilMain.ImageSize);
                                // Example: ImageShift 4 and three images replace slots 4, 5 and 6,
                                // so the view must return no more images than when the node was
                                // added, or the slots of later nodes are overwritten.
                                m_ilMain.Images[lnImageShift + lnIndex++] = loResizedImage;
                            }

                            // The icon pair follows whether the node is expanded now, matching the
                            // expand and collapse handlers.
                            if (!aoTreeNode.IsExpanded) {
                                aoTreeNode.ImageIndex = loView.UnselectedImageIndex +
                                    loTagProps.ImageShift;
                                aoTreeNode.SelectedImageIndex = loView.SelectedImageIndex +
                                    loTagProps.ImageShift;
                            } else {
                                aoTreeNode.ImageIndex = loView.ExpandedUnselectedImageIndex +
                                    loTagProps.ImageShift;
                                aoTreeNode.SelectedImageIndex = loView.ExpandedSelectedImageIndex +
                                    loTagProps.ImageShift;
                            }
                        }
                    }

		            if( abShowView ) {
                        loView.ShowView(loTreeNodeData, true);
		            }
                }
            }

            if (abDeep) {
                foreach (TreeNode loNode in aoTreeNode.Nodes) {
                    FireRefresh(loNode, abDeep, abUpdateImages, false);
                }
            }
        }

        /// <summary>
        /// Programmatic selection: clears the context strip of the node being left, selects the
        /// node, and runs the AfterSelect handler directly so its view is shown and menus merged
        /// whether or not setting SelectedNode raised the event. Passing null disposes the current
        /// view and leaves none.
        /// </summary>
        public void SelectNode(TreeNode aoTreeNode) {
           if (SelectedNode != null) {
              SelectedNode.ContextMenuStrip = null;
           }

            SelectedNode = aoTreeNode;

            if (aoTreeNode != null) {
               XmlTreeView_AfterSelect(aoTreeNode, null);
            } else if (moCurrentView != null) {
               DisposeCurrentView();
               moCurrentView = null;
            }
        }

        /// <summary>
        /// Calls ApplyChanges on the view of aoTreeNode, or of every top node when it is null, then
        /// on their descendants; each node applies before its children, and its refresh when
        /// abFireRefresh comes after them. aoParams[0] is the depth the recursion passes to itself,
        /// and only the outermost call, depth 0, shows the selected view again.
        /// </summary>
        public void ApplyChanges(TreeNode aoTreeNode, bool abFireRefresh,
            params int[] aoParams) {

            int lnLevel = (aoParams.Length > 0) ? aoParams[0] : 0;

            if (aoTreeNode != null) {
                XmlTreeNodeProperties loTagProps =
                    (XmlTreeNodeProperties)aoTreeNode.Tag;

                if (loTagProps != null) {
                    IXmlTreeDataView loView = (IXmlTreeDataView)loTagProps.View;

                    if (loView != null) {
                        loView.ApplyChanges();
                    }
                }
            }

            TreeNodeCollection loNodes;

            if (aoTreeNode == null)
                loNodes = Nodes;
            else
                loNodes = aoTreeNode.Nodes;

            // Example: ApplyChanges(null, true) starts at depth 0 and calls each top node at depth
            // 1 and their children at 2, so ShowView runs once, at the end of the outer call.
            foreach (TreeNode loNode in loNodes)
                ApplyChanges(loNode, abFireRefresh, lnLevel + 1);

            if (aoTreeNode != null) {
                if (abFireRefresh) {
                    FireRefresh(aoTreeNode, false, true, true);
                }
            }

            if (lnLevel == 0 && SelectedNode != null) {
                ShowView((XmlTreeNodeProperties)SelectedNode.Tag);
            }
        }

        /// <summary>
        /// True when this node's view or any descendant's reports a background thread; the search
        /// stops at the first one found.
        /// </summary>
        public bool NodeHasBackgroundThread(TreeNode aoTreeNode) {

            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;

            if (loTagProps != null && loTagProps.View != null
                && loTagProps.View.HasBackgroundThread) {

                return true;
            }

            bool lbRetVal = false;
            foreach (TreeNode loNode in aoTreeNode.Nodes) {
                // The assignment inside the condition keeps the last result, so the loop ends at
                // the first true.
                if (lbRetVal = NodeHasBackgroundThread(loNode))
                    break;
            }
            return lbRetVal;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasBackgroundThread {
            // Checks each top node's subtree until one reports a background thread.
            get {
                bool lbRetVal = false;

                foreach (TreeNode loNode in Nodes)
                {
                    lbRetVal = NodeHasBackgroundThread(loNode);
                    if (lbRetVal)
                        break;
                }

                return lbRetVal;
            }
        }

        /// <summary>
        /// Asks every view in the subtree that reports a background thread to stop it; descendants
        /// are visited whether or not this node had one.
        /// </summary>
        public void StopBackgroundThread(TreeNode aoTreeNode) {

            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;
            if (loTagProps != null && loTagProps.View != null
                && loTagProps.View.HasBackgroundThread) {

                loTagProps.View.StopBackgroundThread();
            }

            foreach (TreeNode loNode in aoTreeNode.Nodes) {
                StopBackgroundThread(loNode);
            }
        }

        /// <summary>
        /// Stops the background threads of the whole tree, one top node after another.
        /// </summary>
        public void StopBackgroundThread() {
            foreach (TreeNode loNode in Nodes) {
                StopBackgroundThread(loNode);
            }
        }

        /// <summary>
        /// True when this node's view or any descendant's reports changed data; the search stops at
        /// the first one found.
        /// </summary>
        public bool NodeDataChanged(TreeNode aoTreeNode) {

            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;

            if (loTagProps != null && loTagProps.View != null
                && loTagProps.View.DataChanged) {

                return true;
            }

            bool lbRetVal = false;
            foreach (TreeNode loNode in aoTreeNode.Nodes) {
                if (lbRetVal = NodeDataChanged(loNode))
                    break;
            }
            return lbRetVal;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool DataChanged {
            // Checks each top node's subtree until one reports changed data.
            get {
                bool lbRetVal = false;
                foreach (TreeNode loNode in Nodes) {
                    lbRetVal = NodeDataChanged(loNode);
                    if (lbRetVal)
                        break;
                }
                return lbRetVal;
            }
        }

        /// <summary>
        /// Pre-order search of the subtree for the node whose stored data element equals
        /// axNodeElement; XmlNode does not override Equals, so this is reference identity. Returns
        /// null when none matches.
        /// </summary>
        public TreeNode GetNode(TreeNode aoTreeNode, XmlElement axNodeElement) {

            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;

            if (loTagProps != null && loTagProps.TreeNodeData != null
                && loTagProps.TreeNodeData.Equals(axNodeElement)) {

                return aoTreeNode;
            }

            TreeNode loRetNode = null;
            foreach (TreeNode loNode in aoTreeNode.Nodes) {
                if ((loRetNode = GetNode(loNode, axNodeElement)) != null)
                    break;
            }
            return loRetNode;
        }

        /// <summary>
        /// Searches the top nodes' subtrees in order and returns the first match, or null.
        /// </summary>
        public TreeNode GetNode(XmlElement axNodeElement) {

            TreeNode loRetNode = null;
            foreach (TreeNode loNode in Nodes) {
                if ((loRetNode = GetNode(loNode, axNodeElement)) != null)
                    break;
            }
            return loRetNode ;
        }

        /// <summary>
        /// A found node always has a Tag, since the match reads it, so the result is its view or
        /// null.
        /// </summary>
        public IXmlTreeDataView GetView(TreeNode aoTreeNode, XmlElement axNodeElement) {

            IXmlTreeDataView loRetView = null;

            TreeNode loNode = GetNode(aoTreeNode, axNodeElement);
            if (loNode != null) {
                XmlTreeNodeProperties loTagProps =
                    (XmlTreeNodeProperties)loNode.Tag;

                loRetView = (IXmlTreeDataView)loTagProps.View;
            }

            return loRetView;
        }

        /// <summary>
        /// Points the node found for axOldElement at axNewElement: its view is re-initiated with
        /// false and the Tag's data element replaced; the node's text and icons stay until
        /// FireRefresh. Nothing happens when the old element is not found.
        /// </summary>
        public void ReplaceViewElement(TreeNode aoParentNode, XmlElement axOldElement,
            XmlElement axNewElement) {
            
            TreeNode loTreeNode = GetNode(aoParentNode, axOldElement);

            if (loTreeNode != null) {
                XmlTreeNodeProperties loTagProps =
                    (XmlTreeNodeProperties)loTreeNode.Tag;
                IXmlTreeDataView loView = (IXmlTreeDataView)loTagProps.View;
                loView.InitiateView(axNewElement, loTreeNode, false);
                loTagProps.TreeNodeData = axNewElement;
            }
        }

        /// <summary>
        /// Disposes every view in the subtree as a UserControl and clears its properties, leaving
        /// the nodes without a Tag.
        /// </summary>
        private void DisposeView(TreeNode aoTreeNode) {
            XmlTreeNodeProperties loTagProps =
                (XmlTreeNodeProperties)aoTreeNode.Tag;
            if (loTagProps != null) {
                if (loTagProps.View != null) {
                    ((UserControl)loTagProps.View).Dispose();
                }
                loTagProps.View = null;
                loTagProps.TreeNodeData = null;
                aoTreeNode.Tag = null;
            }

            foreach (TreeNode loNode in aoTreeNode.Nodes) {
                DisposeView(loNode);
            }
        }

        #endregion

        #region Public Compontent Properties

        /// <summary>
        /// Host tool strip that receives the items of the view's FormToolStrip; null keeps them on
        /// the view.
        /// </summary>
        [Description("Specifies tool strip where view tool strip items will be shown.")]
        [Category("Behavior")]
        public ToolStrip ToolStrip {
            get {
                return m_tsFormToolStrip;
            }
            set {
                m_tsFormToolStrip = value;
            }
        }

        /// <summary>
        /// ShowView clears and fills this panel without a null check, so it must be set before any
        /// node is selected, including the first one TreeData selects.
        /// </summary>
        [Category("Behavior")]
        [Description("Specifies System.Windows.Forms.Panel where the view will be placed.")]
        public Panel ViewPanel
        {
            get
            {
                return m_pnlViewPanel;
            }
            set
            {
                m_pnlViewPanel = value;
            }
        }

        /// <summary>
        /// Host menu strip whose registered items receive the view's menu strip items; null turns
        /// this merging off.
        /// </summary>
        [Category("Behavior")]
        [Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
        public MenuStrip MenuStrip {
            get {
                return m_msFormMenuStrip;
            }
            set {
                m_msFormMenuStrip = value;
            }
        }

        /// <summary>
        /// The key is a view type FullName, as given by GetType().FullName, or "DefaultMenuItem",
        /// which is the same entry as the DefaultMenuItem property.
        /// </summary>
        public void RegisterMenuItem(string asViewClass, ToolStripItem amiMenuItem) {
            m_hstMenuItems[asViewClass] = amiMenuItem;
        }

        /// <summary>
        /// Host toolbar for the view's buttons; if a view supplies a ToolbarImageList, this toolbar
        /// needs an ImageList, since its images are added to it unchecked.
        /// </summary>
        [Category("Behavior")]
        [Description("Specifies ToolBar where view toolbar buttons will be shown.")]
        public ToolBar Toolbar {
            get {
                return mtbrFormToolbar;
            }
            set {
                mtbrFormToolbar = value;
            }
        }

        /// <summary>
        /// A non-null main menu turns on merging of view context menus into the items registered
        /// with the MenuItem overload of RegisterMenuItem.
        /// </summary>
        [Category("Behavior")]
        [Description("Specifies Main Menu that would contain items from the view context menu.")]
        public MainMenu FormMenu {
            get {
                return m_mnuFormMenu;
            }
            set {
                m_mnuFormMenu = value;
            }
        }

        /// <summary>
        /// The MainMenu item that takes the ContextMenu items of views of the class; the name
        /// "DefaultMenuItem" registers the item for every other view.
        /// </summary>
        public void RegisterMenuItem(string asViewClass, MenuItem amiMenuItem) {
            m_hstFormMenuItems[asViewClass] = amiMenuItem;
        }

        /// <summary>
        /// The host's ToolBar click handler calls this; the current view handles its buttons.
        /// </summary>
        public void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
            // Clicks with no current view are dropped.
            if (moCurrentView != null)
                moCurrentView.Toolbar_ButtonClick(sender, e);
        }

        [Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
        [Category("Behavior")]
        public ToolStripItem DefaultMenuItem {
            get {
                // Reads the entry the constructor seeds with null; null leaves views without their
                // own entry holding their menu items.
                return m_hstMenuItems["DefaultMenuItem"];
            }
            set {
                m_hstMenuItems["DefaultMenuItem"] = value;
            }
        }

        #endregion

        #region ILicenseKeyProvider Members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string LicenseParameters {
            // First line of the embedded resource named by m_sParameters; "" when the resource is
            // absent, null when it is empty.
            get {
                string lsParams = "";

                Stream loStream =
                  ResourceLoader.GetFileStream(m_sParameters, false);

                if (loStream != null) {
                    StreamReader loReader = new StreamReader(loStream);
                    lsParams = loReader.ReadLine();

                    loStream.Close();
                }

                return lsParams;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string LicenseKey {
            // Second line of the same resource; the first line is read and dropped, and a
            // single-line resource gives null.
            get {
                string lsParams = "";

                Stream loStream =
                  ResourceLoader.GetFileStream(m_sParameters, false);

                if (loStream != null) {
                    StreamReader loReader = new StreamReader(loStream);
                    loReader.ReadLine();
                    lsParams = loReader.ReadLine();

                    loStream.Close();
                }

                return lsParams;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string LicenseFileName {
            get {
                // Fixed license file name reported through ILicenseKeyProvider.
                return "Cylarel.TreeView.License.lic";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public System.Web.HttpServerUtility HttpServer {
            // Passed straight to and from the license; reads null and ignores writes while there
            // is no license.
            get {
                if (license != null) {
                    return license.HttpServer;
                }
                return null;
            }
            set {
                if (license != null) {
                    license.HttpServer = value;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BypassExpirationCheck {
            // Constant ILicenseKeyProvider setting; always false here.
            get {
                return false;
            }
        }

		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseMachineKeyStore {
            // Constant ILicenseKeyProvider setting; always false here.
            get {
                return false;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ServiceIndex {
            // Constant ILicenseKeyProvider setting; always 1 here.
            get {
                return 1;
            }
        }

		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ProtectedStorage {
            // Constant ILicenseKeyProvider setting; always 0 here.
            get {
                return 0;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool EmbeddedOnly {
            // Constant ILicenseKeyProvider setting; always false here.
            get {
                return false;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool BypassSignatureForEmbedded {
            // Constant ILicenseKeyProvider setting; always false here.
            get {
                return false;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal Assembly CallingAssembly{
            // Sets the same license property the constructor sets at run time; ignored while there
            // is no license.
            set {
                if(license!=null) {
                    license.CallingAssembly = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string UnlockKey {
            // Read and written directly on the license object.
            get {
                return license.UnlockKey;
            }
            set {
                license.UnlockKey = value;
            }
        }

        #endregion

        private void XmlTreeView_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // F1 help goes to the shown view and is ignored when there is none.
            if (moCurrentView != null) {
                moCurrentView.OnViewHelpRequested(hlpevent);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IXmlTreeDataView CurrentView {
            // Null before any view is shown, and after a node with no view or an Empty Tag is
            // selected.
            get {
                return moCurrentView;
            }
        }
    }
}
