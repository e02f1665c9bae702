/*
 * A Windows Forms user control that places a DbTreeView in the left panel of a split container and
 * gives it the right panel as its view area. Nearly every public property and method passes
 * straight through to the inner tree view or to the splitter. Settings made in the designer
 * therefore land on those child controls. InitializeComponent must run first in the constructor,
 * because every forwarding member uses the fields it creates. Data arrives through DataSource,
 * Structure and RegisterMenuItem, and ShowTree asks the inner view to build its display.
 */
namespace Cylarel.TreeView
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Xml;
    using System.Data;
    using System.Reflection;
    
    public class DbTreeViewer : UserControl
    {
        private IContainer components;
        private SplitContainer scMain;
        private DbTreeView m_DbTreeView;

        public DbTreeViewer()
        {
            InitializeComponent();
            
            // LicenseManager reports Runtime only outside the designer, so the calling assembly is
            // recorded only when an application runs. GetCallingAssembly is evaluated inside this
            // constructor, so it names the assembly whose code created the control.
            if( LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                m_DbTreeView.CallingAssembly = Assembly.GetCallingAssembly();
            }
        }

        public void ShowTree()
        {
            m_DbTreeView.ShowTree();
        }

        /// <summary>
        /// Hidden from the property grid and never written into designer code, so it can only be
        /// set from code.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public XmlDocument Structure
        {
            get
            {
                return m_DbTreeView.Structure;
            }
            set
            {
                m_DbTreeView.Structure = value;
            }
        }

        /// <summary>
        /// Sets the border of the inner tree view only, not the border of this control.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the border style of a XmlTreeNavigator.")]
        public BorderStyle NavigatorBorderStyle
        {
            get
            {
                return m_DbTreeView.BorderStyle;
            }
            set
            {
                m_DbTreeView.BorderStyle = value;
            }
        }

        /// <summary>
        /// Panel2 is the panel handed to the tree view as its ViewPanel, so this sets the border
        /// around the view area.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the border style of a View panel.")]
        public BorderStyle ViewBorderStyle
        {
            get
            {
                return scMain.Panel2.BorderStyle;
            }
            set
            {
                scMain.Panel2.BorderStyle = value;
            }
        }

        /// <summary>
        /// Maps to the splitter distance, which is the pixel width of Panel1 that holds the tree.
        /// </summary>
        [Category("Layout")]
        [Description("Tree view width.")]
        public int TreeViewWidth
        {
            get
            {
                return scMain.SplitterDistance;
            }
            set
            {
                scMain.SplitterDistance = value;
            }
        }

        [Category("Layout")]
        [Description("Splitter width.")]
        public int SplitterWidth
        {
            get
            {
                return scMain.SplitterWidth;
            }
            set
            {
                scMain.SplitterWidth = value;
            }
        }

        [Category("Behavior")]
        [Description("Specifies tool strip where view tool strip items will be shown.")]
        public ToolStrip ToolStrip
        {
            get
            {
                return m_DbTreeView.ToolStrip;
            }
            set
            {
                m_DbTreeView.ToolStrip = value;
            }
        }

        [Category("Behavior")]
        [Description("Specifies Menu Strip taht would contain strips from the view context menu strip.")]
        public MenuStrip MenuStrip
        {
            get
            {
                return m_DbTreeView.MenuStrip;
            }
            set
            {
                m_DbTreeView.MenuStrip = value;
            }
        }

        [Category("Behavior")]
        [Description("Specifies Default tool strip item that is used when view doesn't have menu item assigned to it.")]
        public ToolStripItem DefaultMenuItem
        {
            get
            {
                return m_DbTreeView.DefaultMenuItem;
            }
            set
            {
                m_DbTreeView.DefaultMenuItem = value;
            }
        }

        [Category("Data")]
        [Description( "Data set that contains data will be shown in the tree view.")]
        public DataSet DataSource
        {
            get
            {
                return m_DbTreeView.DataSource;
            }
            set
            {
                // A null value is silently ignored, so the previous data set stays in place. The
                // data source cannot be cleared through this property.
                if (value != null)
                {
                    m_DbTreeView.DataSource = value;
                }
            }
        }

        /// <summary>
        /// Read-only and not persisted by the designer. It simply reports the inner tree view's own
        /// flag.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DataChanged
        {
            get
            {
                return m_DbTreeView.DataChanged;
            }
        }

        /// <summary>
        /// Exposes the inner control directly, for members that this wrapper does not forward.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public DbTreeView TreeView
        {
            get
            {
                return m_DbTreeView;
            }
        }

        public void RegisterMenuItem(string asViewClass, ToolStripItem amiMenuItem)
        {
            m_DbTreeView.RegisterMenuItem(asViewClass, amiMenuItem);
        }

        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public string UnlockKey
        {
            get
            {
                return m_DbTreeView.UnlockKey;
            }
            set
            {
                m_DbTreeView.UnlockKey = value;
            }
        }

        /// <summary>
        /// Disposes the container that was passed to the tree view at construction, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on Panel1, the splitter and this control while children are added
        /// and resources applied. It is resumed in reverse order without forcing a layout pass.
        /// Setting ViewPanel to Panel2 is what links the tree to the right-hand view area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DbTreeViewer));
            this.scMain = new SplitContainer();
            this.m_DbTreeView = new DbTreeView(this.components);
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
            this.scMain.Panel1.Controls.Add(this.m_DbTreeView);
            // 
            // m_DbTreeView
            // 
            this.m_DbTreeView.DataSource = null;
            this.m_DbTreeView.DefaultMenuItem = null;
            resources.ApplyResources(this.m_DbTreeView, "m_DbTreeView");
            this.m_DbTreeView.HideSelection = false;
            this.m_DbTreeView.MenuStrip = null;
            this.m_DbTreeView.Name = "m_DbTreeView";
            this.m_DbTreeView.ToolStrip = null;
            this.m_DbTreeView.ViewPanel = this.scMain.Panel2;
            // 
            // DbTreeViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.scMain);
            this.Name = "DbTreeViewer";
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
