using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.TreeView
{
	/// <summary>
	/// XmlTree Viewer (XmlTreeView + Extensible Viewer).
	/// </summary>
	public class XmlTreeViewer : System.Windows.Forms.UserControl
	{
		#region Class members
		private System.Windows.Forms.Panel pnlTreeView;
		private System.Windows.Forms.Panel pnlView;
		private System.Windows.Forms.Splitter spltViewNavigator;

		/// <summary>
		/// TreeView that is shown in the left side of the panel.
		/// </summary>
		XmlTreeView mtvNavigator = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion		
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public XmlTreeViewer()
		{
			// InitializeComponent must run first because it creates pnlView and pnlTreeView. The
			// navigator below is wired to pnlView and added to pnlTreeView, so either would be
			// null if this call moved later.
			InitializeComponent();
			// Create tree view
			this.mtvNavigator = new XmlTreeView();
			// Set some properties depending on what is in XmlTreeViewer
			this.mtvNavigator.BorderStyle = BorderStyle.FixedSingle;
			this.mtvNavigator.Location = new System.Drawing.Point(0, 0);
			this.mtvNavigator.Name = "tvwNavigator";
			this.mtvNavigator.Size = new System.Drawing.Size(200, 481);
			this.mtvNavigator.TabIndex = 0;
			// With Dock set to Fill, the Location and Size above are only initial values. The
			// navigator always takes the whole area of pnlTreeView.
			this.mtvNavigator.Dock = DockStyle.Fill;
			// The navigator fills this panel with the editing view for the selected node, so the
			// panel must exist before any node is selected.
			this.mtvNavigator.ViewPanel = this.pnlView;
			// Keeps the selected node highlighted while focus is in the view panel, so the user
			// can still see which node is being edited.
			this.mtvNavigator.HideSelection = false;
			
			// Add tree view to a tree view panel
			this.pnlTreeView.Controls.Add(this.mtvNavigator);
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The navigator and the panels are child
			// controls, so base.Dispose disposes them through the Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.pnlTreeView = new System.Windows.Forms.Panel();
			this.spltViewNavigator = new System.Windows.Forms.Splitter();
			this.pnlView = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// Split panel and view panel
			this.pnlTreeView.Dock = DockStyle.Left;
			this.pnlTreeView.Location = new System.Drawing.Point(0, 0);
			this.pnlTreeView.Name = "pnlTreeView";
			this.pnlTreeView.Size = new System.Drawing.Size(176, 280);
			this.pnlTreeView.TabIndex = 0;
			// Splitter
			this.spltViewNavigator.Location = new System.Drawing.Point(176, 0);
			this.spltViewNavigator.Name = "spltViewNavigator";
			this.spltViewNavigator.Size = new System.Drawing.Size(3, 280);
			this.spltViewNavigator.TabIndex = 1;
			this.spltViewNavigator.TabStop = false;
			// pnlView
			this.pnlView.AutoScroll = true;
			this.pnlView.Dock = DockStyle.Fill;
			this.pnlView.Location = new System.Drawing.Point(179, 0);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(381, 280);
			this.pnlView.TabIndex = 2;
			// Add controls
			this.Controls.Add(this.pnlView);
			this.Controls.Add(this.spltViewNavigator);
			this.Controls.Add(this.pnlTreeView);
			this.Name = "XmlTreeViewer";
			this.Size = new System.Drawing.Size(560, 280);
			this.ResumeLayout(false);
		}
		#endregion
		#region Accessors
		/// <summary>
		/// Xml Structure that viewer represents.
		/// </summary>
		public XmlDocument Structure
		{
			set
			{
				// The viewer keeps no copy of its own. Structure and TreeData live only in the
				// navigator, so the getters return whatever the navigator holds.
				this.mtvNavigator.Structure = value;
			}
			get
			{
				return this.mtvNavigator.Structure;
			}
		}
		/// <summary>
		/// Data that is represented by viewer.
		/// </summary>
		public XmlElement TreeData
		{
			set
			{
				this.mtvNavigator.TreeData = value;
			}
			get
			{
				return this.mtvNavigator.TreeData;
			}
		}
		/// <summary>
		/// Navigator border style.
		/// </summary>
		[Category("Appearance"), Description("Specifies the border style of a XmlTreeNavigator.")] public System.Windows.Forms.BorderStyle NavigatorBorderStyle
		{
			get
			{
				return this.mtvNavigator.BorderStyle;
			}
			set
			{
				this.mtvNavigator.BorderStyle = value;
			}
		}
		/// <summary>
		/// View border style.
		/// </summary>
		[Category("Appearance"), Description("Specifies the border style of a View panel.")] public System.Windows.Forms.BorderStyle ViewBorderStyle
		{
			get
			{
				return this.pnlView.BorderStyle;
			}
			set
			{
				this.pnlView.BorderStyle = value;
			}
		}
		/// <summary>
		/// Tree view width.
		/// </summary>
		[Category("Layout"), Description("Tree view width.")]
		public int TreeViewWidth
		{
			set
			{
				// The splitter resizes this panel when dragged, so the getter returns the width
				// the user last chose, not necessarily the value set here.
				this.pnlTreeView.Width = value;
			}
			get
			{
				return this.pnlTreeView.Width;
			}
		}
		/// <summary>
		/// Splitter width.
		/// </summary>
		[Category("Layout"), Description("Splitter width.")]
		public int SplitterWidth
		{
			set
			{
				// Only the splitter's thickness changes here. The tree panel keeps its width, and
				// the view panel shrinks or grows to fill what is left.
				this.spltViewNavigator.Width = value;
			}
			get
			{
				return this.spltViewNavigator.Width;
			}
		}
		/// <summary>
		/// Toolbar that is shown in the form that contains this thee viewer.
		/// </summary>
		[Category("Layout"), Description("Toolbar that is shown in the form that contains this thee viewer.")]
		public System.Windows.Forms.ToolBar Toolbar
		{
			set
			{
				this.mtvNavigator.Toolbar = value;
			}
			get
			{
				return this.mtvNavigator.Toolbar;
			}
		}
		/// <summary>
		/// Main menu that is shown in the form that contains this thee viewer.
		/// </summary>
		[Category("Layout"), Description("Main menu that is shown in the form that contains this thee viewer.")]
		public System.Windows.Forms.MainMenu FormMenu
		{
			set
			{
				this.mtvNavigator.FormMenu = value;
			}
			get
			{
				return this.mtvNavigator.FormMenu;
			}
		}
		/// <summary>
		/// Default menu item that is when view doesn't have menu item assigned to it.
		/// </summary>
		[Category("Layout"), Description("Default menu item that is when view doesn't have menu item assigned to it.")]
		public System.Windows.Forms.MenuItem DefaultMenuItem
		{
			set
			{
				this.mtvNavigator.DefaultMenuItem = value;
			}
			get
			{
				return this.mtvNavigator.DefaultMenuItem;
			}
		}
		/// <summary>
		/// True is something is changed.
		/// </summary>
		public bool DataChanged
		{
			get
			{
				// This is read-only here because the flag is kept and reset inside the navigator.
				return this.mtvNavigator.DataChanged;
			}
		}
		/// <summary>
		/// Actual control instance.
		/// </summary>
		public XmlTreeView TreeView
		{
			get
			{
				return this.mtvNavigator;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// XmlTreeNavigator Toolbar_ButtonClick event handler.
		/// </summary>
		/// <param name="sender">Object that has invoked this handler.</param>
		/// <param name="e">Tool bar button click event arguments.</param>
		public void Toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Delegate
			this.mtvNavigator.Toolbar_ButtonClick(sender, e);
		}
		/// <summary>
		/// Register the menu item for the view type. This menu item will be shown
		/// in the main window menu.
		/// </summary>
		/// <remarks>
		/// <param name="asViewClass">Name of a view type.</param>
		/// <param name="amiMenuItem">Menu item.</param>
		/// </remarks>
		public void RegisterMenuItem(string asViewClass, System.Windows.Forms.MenuItem amiMenuItem)
		{
			// This only forwards to the navigator. A view type with no registered item falls back
			// to DefaultMenuItem, which must be assigned separately.
			this.mtvNavigator.RegisterMenuItem(asViewClass, amiMenuItem);
		}
		/// <summary>
		/// Applies changes made in view panel.
		/// </summary>
		public void ApplyChanges()
		{
			// Applies the pending edits through the navigator with fixed arguments: null, false
			// and an empty index array. An empty array is passed rather than null.
			this.mtvNavigator.ApplyChanges(null, false, new int[0]);
		}

#endregion
}
}
