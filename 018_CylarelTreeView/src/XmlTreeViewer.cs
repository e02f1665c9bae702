/*
 * Hosts an XmlTreeView in the left panel of a split container and gives the right panel to it as
 * the area where views are shown. Most public members forward straight to that inner tree view:
 * its XML structure and data, menu and toolbar hookups, change tracking and unlock key. Only the
 * view border, tree width and splitter width act on the split container itself. Both the
 * ToolStrip/MenuStrip types and the older ToolBar/MainMenu/MenuItem types are exposed, each with
 * its own RegisterMenuItem overload.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Resources;

namespace Cylarel.TreeView
{
  public class XmlTreeViewer : UserControl
  {
    private SplitContainer scMain;
    private XmlTreeView m_XmlTreeView;
    private IContainer components;

    #region Hide properties
    /// <summary>
    /// Hidden from the property grid and from designer-generated code, so the XML is set from code
    /// at run time.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public XmlDocument Structure
    {
      get { return m_XmlTreeView.Structure; }
      set { m_XmlTreeView.Structure = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public XmlElement TreeData
    {
      get { return m_XmlTreeView.TreeData; }
      set { m_XmlTreeView.TreeData = value; }
    }
    #endregion

    #region Tree Navigator
    /// <summary>
    /// Sets the border of the inner tree view, not of this control.
    /// </summary>
    [Description("Specifies the border style of a XmlTreeNavigator.")]
    [Category("Appearance")]
    public BorderStyle NavigatorBorderStyle
    {
      get { return m_XmlTreeView.BorderStyle; }
      set { m_XmlTreeView.BorderStyle = value; }
    }
    #endregion

    #region View panel
    [Category("Appearance")]
    [Description("Specifies the border style of a View panel.")]
    public BorderStyle ViewBorderStyle
    {
      // Panel2 is handed to the tree view as its ViewPanel, so this border frames the area where
      // views appear.
      get { return scMain.Panel2.BorderStyle; }
      set { scMain.Panel2.BorderStyle = value; }
    }
    #endregion

    #region Dividing panel
    [Description("Tree view width.")]
    [Category("Layout")]
    public int TreeViewWidth
    {
      // The splitter distance is the size of Panel1, which holds the tree view. It is measured
      // along the orientation applied from resources.
      get { return scMain.SplitterDistance; }
      set { scMain.SplitterDistance = value; }
    }

    [Category("Layout")]
    [Description("Splitter width.")]
    public int SplitterWidth
    {
      get { return scMain.SplitterWidth; }
      set { scMain.SplitterWidth = value; }
    }
    #endregion

    #region Tool strip
    [Description("Specifies tool strip where view tool strip items will be shown.")]
    [Category("Behavior")]
    public ToolStrip ToolStrip
    {
      get { return m_XmlTreeView.ToolStrip; }
      set { m_XmlTreeView.ToolStrip = value; }
    }
    #endregion

    #region Menu strip
    [Category("Behavior")]
    [Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
    public MenuStrip MenuStrip
    {
      get { return m_XmlTreeView.MenuStrip; }
      set { m_XmlTreeView.MenuStrip = value; }
    }
    #endregion

    #region Default
    [Category("Behavior")]
    [Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
    public ToolStripItem DefaultMenuItem
    {
      get { return m_XmlTreeView.DefaultMenuItem; }
      set { m_XmlTreeView.DefaultMenuItem = value; }
    }
    #endregion

    #region DataChanged property
    /// <summary>
    /// Gets a value indicating whether data contained by control has been changed and
    /// needs to be saved.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool DataChanged
    {
      get { return m_XmlTreeView.DataChanged; }
    }
    #endregion

    #region TreeView property
    /// <summary>
    /// Gets a reference to tree view object used by this control.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public XmlTreeView TreeView
    {
      // Exposes the inner tree view for members this wrapper does not forward.
      get { return m_XmlTreeView; }
    }
    #endregion

    #region RegisterMenuItem()
    /// <summary>
    /// Registers a ToolStrip item under a view class name. The MenuItem overload below serves the
    /// MainMenu types.
    /// </summary>
    public void RegisterMenuItem(string asViewClass, ToolStripItem amiMenuItem)
    {
      m_XmlTreeView.RegisterMenuItem(asViewClass, amiMenuItem);
    }
    #endregion

    #region ToolBar and main menu
    [Description("Specifies ToolBar where view toolbar buttons will be shown.")]
    [Category("Behavior")]
    public ToolBar Toolbar
    {
      get { return m_XmlTreeView.Toolbar; }
      set { m_XmlTreeView.Toolbar = value; }
    }

    [Category("Behavior")]
    [Description("Specifies Main Menu that would contain items from the view context menu.")]
    public MainMenu FormMenu
    {
      get { return m_XmlTreeView.FormMenu; }
      set { m_XmlTreeView.FormMenu = value; }
    }

    public void RegisterMenuItem(string asViewClass, MenuItem amiMenuItem)
    {
      m_XmlTreeView.RegisterMenuItem(asViewClass, amiMenuItem);
    }

    /// <summary>
    /// Public so it can be attached to an external ToolBar's ButtonClick event. It passes the
    /// sender and arguments on unchanged.
    /// </summary>
    public void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
      m_XmlTreeView.Toolbar_ButtonClick(sender, e);
    }
    #endregion

    #region Constructor

    public XmlTreeViewer()
    {
      // Must run first, because it creates m_XmlTreeView, which the next line and every forwarding
      // member use.
      InitializeComponent();
      
      // In a designer UsageMode is DesignTime, so the calling assembly is recorded only in a
      // running application. GetCallingAssembly returns the assembly whose code invoked this
      // constructor.
      if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
        m_XmlTreeView.CallingAssembly = Assembly.GetCallingAssembly();
    }
    #endregion

    #region ApplyChanges()
    public void ApplyChanges()
    {
      // Always passes null and false, so callers of this wrapper cannot choose those arguments.
      m_XmlTreeView.ApplyChanges(null, false);
    }
    #endregion

    #region UnlockKey property
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string UnlockKey
    {
      // Kept out of the property grid and designer code, so the key is not written into generated
      // form code.
      get { return m_XmlTreeView.UnlockKey; }
      set { m_XmlTreeView.UnlockKey = value; }
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only the component container is released here. base.Dispose disposes child controls, such
      // as the split container and the tree view inside it.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlTreeViewer));
      this.scMain = new System.Windows.Forms.SplitContainer();
      this.m_XmlTreeView = new Cylarel.TreeView.XmlTreeView();
      this.scMain.Panel1.SuspendLayout();
      this.scMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // scMain
      // 
      resources.ApplyResources(this.scMain, "scMain");
      this.scMain.Name = "scMain";
      // 
      // scMain.Panel1
      // 
      this.scMain.Panel1.Controls.Add(this.m_XmlTreeView);
      // 
      // m_XmlTreeView
      // 
      this.m_XmlTreeView.DefaultMenuItem = null;
      resources.ApplyResources(this.m_XmlTreeView, "m_XmlTreeView");
      this.m_XmlTreeView.HideSelection = false;
      this.m_XmlTreeView.MenuStrip = null;
      this.m_XmlTreeView.Name = "m_XmlTreeView";
      this.m_XmlTreeView.ToolStrip = null;
      this.m_XmlTreeView.ViewPanel = this.scMain.Panel2;
      // 
      // XmlTreeViewer
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.scMain);
      this.Name = "XmlTreeViewer";
      this.scMain.Panel1.ResumeLayout(false);
      this.scMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
