/*
 * Runs the licence generator's main window. It validates its own licence in the constructor, then
 * on Load reads product rows from an OLE DB database into an XML document, builds empty customer
 * and e-mail documents, and binds each document, with a layout taken from a resource, to one of
 * three tree viewers on tabs. Saving first lets each viewer apply its edits. When the form's
 * change flag is set, it then deletes from the database each element flagged as skipped and not
 * new, and removes that element from its document. Switching tabs remembers and restores the
 * selected node for each tab. The form is also its own licence key provider and reads its
 * parameters and key from a resource file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;
using Cylarel.Licensing;
using Cylarel.TreeView;
using Cylarel.LicenseGenerator.Views;
using Cylarel.LicenseGenerator.Wizards.ProductWizard;
using Cylarel.LicenseGenerator.Forms;

namespace Cylarel.LicenseGenerator
{
	/// <summary>
	/// Main form of the license generator.
	/// </summary>
	[LicenseProvider(typeof(Cylarel.Licensing.LicenseProvider))]
	public class LicenseGeneratorForm : System.Windows.Forms.Form, Cylarel.Licensing.ILicenseKeyProvider
	{
        /// <summary>
        /// Caption for every message box this form shows.
        /// </summary>
        public static string m_sApplicationName = "License Generator";
        /// <summary>
        /// Resource read by LicenseParameters and LicenseKey: its first line holds the parameters
        /// and its second line holds the key.
        /// </summary>
        private static readonly string m_sParameters = "Parameters.txt";
        //===
		private System.Windows.Forms.ImageList ilToolbar;
        //===
        private OleDbConnection dbConnection;
        /// <summary>
        /// Bound to dbConnection in InitializeComponent. GetProductsTree and ExecuteNonQuery both
        /// reuse it, and each closes and reopens the connection around its own command text.
        /// </summary>
        private OleDbCommand dbCommand;
        /// <summary>
        /// Set from the "Database" configuration section in Load; its ConnectionString entry
        /// replaces the connection string set by the designer.
        /// </summary>
        NameValueCollection m_Database;
        //===
        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.MenuItem miFile;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miExit;
        private System.Windows.Forms.MenuItem miAction;
        private System.Windows.Forms.MenuItem miNew;
        private System.Windows.Forms.MenuItem miNewProduct;
        private System.Windows.Forms.MenuItem miSave;
        private System.Windows.Forms.ToolBar tbMain;
        private System.Windows.Forms.ToolBarButton tbbSaveProductDescription;
        private System.Windows.Forms.ToolBarButton tbbNewProductDescription;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpProduct;
        private XmlTreeViewer m_ProductXmlTreeViewer;
        private System.Windows.Forms.TabPage tpCustomers;
        private XmlTreeViewer m_CustomerXmlTreeViewer;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays null until Load calls GetProductsTree, so the product menu handlers depend on Load
        /// having run with a valid licence.
        /// </summary>
        private XmlDocument m_xmlProduct = null;
        private XmlDocument m_xmlCustomer = null;
        private XmlDocument m_xmlEMails = null;
        /// <summary>
        /// Returned by LicenseManager.Validate in the constructor, then passed to CryptoHelper,
        /// DbBaseView and the product wizard.
        /// </summary>
        private Cylarel.Licensing.License m_License = null;
        private MenuItem miHelp;
        private MenuItem miProductReference;
        private MenuItem menuItem3;
        private MenuItem miAbout;
        /// <summary>
        /// Shown by the constructor and closed at the end of Load, whether or not the licence is
        /// valid.
        /// </summary>
        private Cylarel.LicenseGenerator.Forms.SplashForm m_Splash = null;
        /// <summary>
        /// Tab that was selected before the latest tab change. Load sets it to tpProduct, and
        /// tcMain_SelectedIndexChanged calls Equals on it, so it must be set before the first tab
        /// change.
        /// </summary>
        private System.Windows.Forms.TabPage m_tpCurrentTab = null;
        /// <summary>
        /// Node remembered for each tab while another tab is shown; restored when its tab is
        /// selected again.
        /// </summary>
        private System.Windows.Forms.TreeNode m_CurrentProductNode = null;
        private System.Windows.Forms.TreeNode m_CurrentCustomerNode = null;
        private System.Windows.Forms.TreeNode m_CurrentEmailNode = null;
        private System.Windows.Forms.TabPage tpEMailConfig;
        private XmlTreeViewer m_EMailTreeViewer;
        private MenuItem miRunProductWizard;
        /// <summary>
        /// Backing field for DataChanged. The new-product handlers set it and ApplyChanges clears
        /// it.
        /// </summary>
        private bool m_bDataChanged = false;
        public LicenseGeneratorForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
            // Application.DoEvents lets the splash paint before licence validation runs on the
            // same thread.
            m_Splash = new SplashForm();
            m_Splash.Show();
            Application.DoEvents();
            // The cast expects the provider named in the class attribute to return a
            // Cylarel.Licensing.License. LicenseManager.Validate throws a LicenseException when no
            // licence can be granted, so the form is not created in that case.
            m_License = (Cylarel.Licensing.License)LicenseManager.Validate(typeof(LicenseGeneratorForm),this);
            m_License.CallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
            m_License.LicensedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; it owns the image list created with it
			// in InitializeComponent.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseGeneratorForm));
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.miAction = new System.Windows.Forms.MenuItem();
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miNew = new System.Windows.Forms.MenuItem();
            this.miNewProduct = new System.Windows.Forms.MenuItem();
            this.miRunProductWizard = new System.Windows.Forms.MenuItem();
            this.miSave = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miProductReference = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.dbConnection = new System.Data.OleDb.OleDbConnection();
            this.dbCommand = new System.Data.OleDb.OleDbCommand();
            this.tbMain = new System.Windows.Forms.ToolBar();
            this.tbbSaveProductDescription = new System.Windows.Forms.ToolBarButton();
            this.tbbNewProductDescription = new System.Windows.Forms.ToolBarButton();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpProduct = new System.Windows.Forms.TabPage();
            this.m_ProductXmlTreeViewer = new Cylarel.TreeView.XmlTreeViewer();
            this.tpCustomers = new System.Windows.Forms.TabPage();
            this.m_CustomerXmlTreeViewer = new Cylarel.TreeView.XmlTreeViewer();
            this.tpEMailConfig = new System.Windows.Forms.TabPage();
            this.m_EMailTreeViewer = new Cylarel.TreeView.XmlTreeViewer();
            this.pnlContainer.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpProduct.SuspendLayout();
            this.tpCustomers.SuspendLayout();
            this.tpEMailConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilToolbar
            // 
            this.ilToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilToolbar.ImageSize = new System.Drawing.Size(24, 24);
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // miAction
            // 
            this.miAction.Index = 1;
            this.miAction.Text = "Action";
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.miAction,
            this.miHelp});
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miNew,
            this.miSave,
            this.menuItem2,
            this.miExit});
            this.miFile.Text = "File";
            // 
            // miNew
            // 
            this.miNew.Index = 0;
            this.miNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miNewProduct,
            this.miRunProductWizard});
            this.miNew.Text = "New ...";
            // 
            // miNewProduct
            // 
            this.miNewProduct.Index = 0;
            this.miNewProduct.Text = "New Product";
            this.miNewProduct.Click += new System.EventHandler(this.miNewProduct_Click);
            // 
            // miRunProductWizard
            // 
            this.miRunProductWizard.Index = 1;
            this.miRunProductWizard.Text = "Run Product Wizard";
            this.miRunProductWizard.Click += new System.EventHandler(this.miRunProductWizard_Click);
            // 
            // miSave
            // 
            this.miSave.Index = 1;
            this.miSave.Text = "Save";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // miExit
            // 
            this.miExit.Index = 3;
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miHelp
            // 
            this.miHelp.Index = 2;
            this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miProductReference,
            this.menuItem3,
            this.miAbout});
            this.miHelp.Text = "Help";
            // 
            // miProductReference
            // 
            this.miProductReference.Index = 0;
            this.miProductReference.Text = "Product Reference";
            this.miProductReference.Click += new System.EventHandler(this.miProductReference_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.Text = "-";
            // 
            // miAbout
            // 
            this.miAbout.Index = 2;
            this.miAbout.Text = "About Cylarel.Licensing";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // dbConnection
            // 
            this.dbConnection.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database " +
                "Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"D:\\DevUser\\NET\\CSharp\\" +
                "Cylarel\\Cylarel.LicenseGenerator\\Database\\LicenseGenerator.mdb\";Password=;Jet OLEDB" +
                ":Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLED" +
                "B.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=" +
                "Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database" +
                "=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:Compact Without Rep" +
                "lica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
            // 
            // dbCommand
            // 
            this.dbCommand.Connection = this.dbConnection;
            // 
            // tbMain
            // 
            this.tbMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbSaveProductDescription,
            this.tbbNewProductDescription});
            this.tbMain.DropDownArrows = true;
            this.tbMain.ImageList = this.ilToolbar;
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.ShowToolTips = true;
            this.tbMain.Size = new System.Drawing.Size(800, 36);
            this.tbMain.TabIndex = 27;
            this.tbMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbMain_ButtonClick);
            // 
            // tbbSaveProductDescription
            // 
            this.tbbSaveProductDescription.ImageIndex = 1;
            this.tbbSaveProductDescription.ToolTipText = "Save Product Description";
            // 
            // tbbNewProductDescription
            // 
            this.tbbNewProductDescription.ImageIndex = 0;
            this.tbbNewProductDescription.ToolTipText = "Create New Product Description";
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.tcMain);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 36);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(800, 505);
            this.pnlContainer.TabIndex = 28;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpProduct);
            this.tcMain.Controls.Add(this.tpCustomers);
            this.tcMain.Controls.Add(this.tpEMailConfig);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(800, 505);
            this.tcMain.TabIndex = 2;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpProduct
            // 
            this.tpProduct.BackColor = System.Drawing.SystemColors.Control;
            this.tpProduct.Controls.Add(this.m_ProductXmlTreeViewer);
            this.tpProduct.Location = new System.Drawing.Point(4, 22);
            this.tpProduct.Name = "tpProduct";
            this.tpProduct.Size = new System.Drawing.Size(792, 479);
            this.tpProduct.TabIndex = 0;
            this.tpProduct.Text = "Products";
            // 
            // m_ProductXmlTreeViewer
            // 
            this.m_ProductXmlTreeViewer.RegisterMenuItem("DefaultMenuItem", this.miAction);
            this.m_ProductXmlTreeViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProductXmlTreeViewer.FormMenu = this.mnuMain;
            this.m_ProductXmlTreeViewer.Location = new System.Drawing.Point(0, 0);
            this.m_ProductXmlTreeViewer.Name = "m_ProductXmlTreeViewer";
            this.m_ProductXmlTreeViewer.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ProductXmlTreeViewer.Size = new System.Drawing.Size(792, 479);
            this.m_ProductXmlTreeViewer.SplitterWidth = 3;
            this.m_ProductXmlTreeViewer.Structure = null;
            this.m_ProductXmlTreeViewer.TabIndex = 0;
            this.m_ProductXmlTreeViewer.Toolbar = this.tbMain;
            this.m_ProductXmlTreeViewer.TreeData = null;
            this.m_ProductXmlTreeViewer.TreeViewWidth = 176;
            this.m_ProductXmlTreeViewer.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // tpCustomers
            // 
            this.tpCustomers.BackColor = System.Drawing.SystemColors.Control;
            this.tpCustomers.Controls.Add(this.m_CustomerXmlTreeViewer);
            this.tpCustomers.Location = new System.Drawing.Point(4, 22);
            this.tpCustomers.Name = "tpCustomers";
            this.tpCustomers.Size = new System.Drawing.Size(792, 479);
            this.tpCustomers.TabIndex = 2;
            this.tpCustomers.Text = "Customers";
            this.tpCustomers.Visible = false;
            // 
            // m_CustomerXmlTreeViewer
            // 
            this.m_CustomerXmlTreeViewer.RegisterMenuItem("DefaultMenuItem", this.miAction);
            this.m_CustomerXmlTreeViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CustomerXmlTreeViewer.FormMenu = this.mnuMain;
            this.m_CustomerXmlTreeViewer.Location = new System.Drawing.Point(0, 0);
            this.m_CustomerXmlTreeViewer.Name = "m_CustomerXmlTreeViewer";
            this.m_CustomerXmlTreeViewer.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_CustomerXmlTreeViewer.Size = new System.Drawing.Size(792, 479);
            this.m_CustomerXmlTreeViewer.SplitterWidth = 3;
            this.m_CustomerXmlTreeViewer.Structure = null;
            this.m_CustomerXmlTreeViewer.TabIndex = 0;
            this.m_CustomerXmlTreeViewer.Toolbar = this.tbMain;
            this.m_CustomerXmlTreeViewer.TreeData = null;
            this.m_CustomerXmlTreeViewer.TreeViewWidth = 176;
            this.m_CustomerXmlTreeViewer.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // tpEMailConfig
            // 
            this.tpEMailConfig.Controls.Add(this.m_EMailTreeViewer);
            this.tpEMailConfig.Location = new System.Drawing.Point(4, 22);
            this.tpEMailConfig.Name = "tpEMailConfig";
            this.tpEMailConfig.Size = new System.Drawing.Size(792, 479);
            this.tpEMailConfig.TabIndex = 3;
            this.tpEMailConfig.Text = "e-Mail Configuration";
            // 
            // m_EMailTreeViewer
            // 
            this.m_EMailTreeViewer.RegisterMenuItem("DefaultMenuItem", this.miAction);
            this.m_EMailTreeViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_EMailTreeViewer.FormMenu = this.mnuMain;
            this.m_EMailTreeViewer.Location = new System.Drawing.Point(0, 0);
            this.m_EMailTreeViewer.Name = "m_EMailTreeViewer";
            this.m_EMailTreeViewer.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_EMailTreeViewer.Size = new System.Drawing.Size(792, 479);
            this.m_EMailTreeViewer.SplitterWidth = 3;
            this.m_EMailTreeViewer.Structure = null;
            this.m_EMailTreeViewer.TabIndex = 0;
            this.m_EMailTreeViewer.Toolbar = this.tbMain;
            this.m_EMailTreeViewer.TreeData = null;
            this.m_EMailTreeViewer.TreeViewWidth = 176;
            this.m_EMailTreeViewer.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // LicenseGeneratorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 541);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.tbMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.Name = "LicenseGeneratorForm";
            this.Text = "Cylarel License Generator";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LicenseGeneratorForm_Closing);
            this.Load += new System.EventHandler(this.LicenseGeneratorForm_Load);
            this.pnlContainer.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpProduct.ResumeLayout(false);
            this.tpCustomers.ResumeLayout(false);
            this.tpEMailConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            string sCylarelLicensingPath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
            // The constructor, and with it the licence validation, runs before Application.Run
            // starts the message loop, which lasts until the form closes.
            Application.Run(new LicenseGeneratorForm());
		}
        //======================================
        // toolbar button click event handler
        private void tbMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Save applies all changes, and New reuses the menu handler, so both buttons behave
            // like their menu items.
            if (e.Button.Equals(tbbSaveProductDescription))
            {
                ApplyChanges();
            }
            else if (e.Button.Equals(tbbNewProductDescription))
            {
                miNewProduct_Click(sender, e);
            }
            // Every click goes to all three viewers, whatever tab is visible, including the two
            // buttons handled above.
            m_ProductXmlTreeViewer.Toolbar_ButtonClick(sender, e);
            m_CustomerXmlTreeViewer.Toolbar_ButtonClick(sender, e);
            m_EMailTreeViewer.Toolbar_ButtonClick(sender, e);
        }
        //======================================
        // <tabcontrol> selected index changed event handler
        private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // First stores the selection of the tab being left. Example: leaving Products with
            // node A selected keeps A in m_CurrentProductNode, and returning to Products selects A
            // again.
            if (m_tpCurrentTab.Equals(tpProduct))
            {
                m_CurrentProductNode = m_ProductXmlTreeViewer.TreeView.SelectedNode;
            }
            else if (m_tpCurrentTab.Equals(tpCustomers))
            {
                m_CurrentCustomerNode = m_CustomerXmlTreeViewer.TreeView.SelectedNode;
            }
            else if (m_tpCurrentTab.Equals(tpEMailConfig))
            {
                m_CurrentEmailNode = m_EMailTreeViewer.TreeView.SelectedNode;
            }
            // All three viewers are cleared before only the newly shown tab gets its node back, so
            // the menu or toolbar state is not left over from a hidden viewer.
            m_CustomerXmlTreeViewer.TreeView.SelectNode(null);
            m_ProductXmlTreeViewer.TreeView.SelectNode(null);
            m_EMailTreeViewer.TreeView.SelectNode(null);
            if (tcMain.SelectedTab.Equals(tpProduct))
            {
                if (m_CurrentProductNode != null)
                {
                    m_ProductXmlTreeViewer.TreeView.SelectNode(m_CurrentProductNode);
                }
            }
            else if (tcMain.SelectedTab.Equals(tpCustomers))
            {
                if (m_CurrentCustomerNode != null)
                {
                    m_CustomerXmlTreeViewer.TreeView.SelectNode(m_CurrentCustomerNode);
                }
                else if (m_CustomerXmlTreeViewer.TreeView.Nodes.Count > 0)
                {
                    // When no customer node was stored, the first root node, if there is one, is
                    // selected. GetCustomerTree leaves the customer list empty.
                    m_CustomerXmlTreeViewer.TreeView.SelectNode(m_CustomerXmlTreeViewer.TreeView.Nodes[0]);
                }
            }
            else if (tcMain.SelectedTab.Equals(tpEMailConfig))
            {
                if (m_CurrentEmailNode != null)
                {
                    m_EMailTreeViewer.TreeView.SelectNode(m_CurrentEmailNode);
                }
            }
            // Must come last, so that the next change knows which tab is being left.
            m_tpCurrentTab = tcMain.SelectedTab;

        }
        //======================================
        // loads the product list from the database
        private void GetProductsTree()
        {
            // Each call builds a new document with the root element Products; rows arrive ordered
            // by Name.
            m_xmlProduct = new XmlDocument();
            XmlElement xelProducts = (XmlElement)m_xmlProduct.AppendChild(m_xmlProduct.CreateElement("Products"));
            {
                // The connection is closed first so it starts from a known state, then opened for
                // this reader.
                if (dbCommand.Connection.State != ConnectionState.Closed)
                {
                    dbCommand.Connection.Close();
                }
                dbCommand.CommandText = "Select * From Product Order By Name";
                if (dbCommand.Connection.State != ConnectionState.Open)
                {
                    dbCommand.Connection.Open();
                }
                OleDbDataReader odrProducts = dbCommand.ExecuteReader();
                while (odrProducts.Read())
                {
                    XmlElement xelProduct = m_xmlProduct.CreateElement("Product");
                    // CryptoHelper.CheckLimits receives the root and the candidate element before
                    // the element is appended; only accepted rows become Product elements. The
                    // attributes are set after the append.
                    if (CryptoHelper.CheckLimits(m_xmlProduct.DocumentElement, xelProduct, m_License))
                    {
                        xelProducts.AppendChild(xelProduct);
                        // GetString expects Name, Description and Company to hold non-null text; a
                        // DBNull value makes it throw.
                        xelProduct.SetAttribute("Name", odrProducts.GetString(odrProducts.GetOrdinal("Name")));
                        xelProduct.SetAttribute("Description", odrProducts.GetString(odrProducts.GetOrdinal("Description")));
                        xelProduct.SetAttribute("Company", odrProducts.GetString(odrProducts.GetOrdinal("Company")));
                    }
                }
                // The reader is closed before its connection.
                odrProducts.Close();
                dbCommand.Connection.Close();
            }
        }
        //======================================
        // creates the customer list document
        private void GetCustomerTree()
        {
            // No customer data is loaded; the document holds only its CustomerList root.
            m_xmlCustomer = new XmlDocument();
            XmlElement xelCustomerList = (XmlElement)m_xmlCustomer.AppendChild(m_xmlCustomer.CreateElement("CustomerList"));
        }
        //======================================
        // creates the e-mail configuration list document
        private void GetEMailsTree()
        {
            // Like the customer list, this document holds only its EMailConfigList root.
            m_xmlEMails = new XmlDocument();
            XmlElement xelEMailConfigList = (XmlElement)m_xmlEMails.AppendChild(m_xmlEMails.CreateElement("EMailConfigList"));
        }
        //======================================
        // executes database's query
        // Parameters  : asCommand - query for execution
        // Return value: number of affected records
        private int ExecuteNonQuery(string asCommand)
        {
            // Stays 0 for a null or blank command and when the user stops retrying after a
            // failure, so 0 does not tell an empty result apart from an error.
            int iRecords = 0;
            bool bRepeat = true;
            if (asCommand != null && asCommand.Trim() != string.Empty)
            {
                // Each failed attempt shows the exception and the command text. Yes tries the same
                // command again, and No leaves the loop.
                while (bRepeat)
                {
                    try
                    {
                        if (dbCommand.Connection.State != ConnectionState.Closed)
                        {
                            dbCommand.Connection.Close();
                        }
                        dbCommand.CommandText = asCommand;
                        if (dbCommand.Connection.State != ConnectionState.Open)
                        {
                            dbCommand.Connection.Open();
                        }
                        iRecords = dbCommand.ExecuteNonQuery();
                        bRepeat = false;
                    }
                    catch (Exception ex)
                    {
                        if (MessageBox.Show("Exception \n" + ex.ToString() +
                                    "\noccurs during execution: \n" + dbCommand.CommandText + ".\n" +
                                    "Do you want repeat?", m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            bRepeat = false;
                        }
                    }
                    finally
                    {
                        // Runs after each attempt, whether it succeeded or failed, so the
                        // connection is closed between retries and after the method returns.
                        dbCommand.Connection.Close();
                    }
                }
            }
            return iRecords;
        }

        //======================================
        // control's initializing
        private void LicenseGeneratorForm_Load(object sender, System.EventArgs e)
        {
            // When the licence is not valid, only the message is shown: the documents stay null
            // and the viewers get no data.
            if (m_License.IsValid)
            {
                if (m_License.IsEvaluation)
                {
                    EvaluationInfoForm fEvaluationInfo = new EvaluationInfoForm();
                    fEvaluationInfo.License = m_License;
                    fEvaluationInfo.ShowDialog();
                }
                m_tpCurrentTab = tpProduct;

                // The licence goes to CryptoHelper and DbBaseView before any data is loaded, since
                // GetProductsTree passes it to CryptoHelper.CheckLimits.
                CryptoHelper.Prepare(m_License);
                DbBaseView.License = m_License;
                m_Database = (NameValueCollection)ConfigurationSettings.GetConfig("Database");
                // The _DB_LOCATION_ placeholder becomes the folder of the executable, which
                // Path.GetDirectoryName gives without a trailing separator. The configured string
                // must therefore supply its own separator after the placeholder.
                string sConnectionString = m_Database["ConnectionString"].Replace(
                            "_DB_LOCATION_", Path.GetDirectoryName(Application.ExecutablePath));
                dbConnection.ConnectionString = sConnectionString;
                // DbBaseView shares this one connection through a static field.
                DbBaseView.m_DbConnection = dbConnection;
                GetProductsTree();
                GetCustomerTree();
                GetEMailsTree();
                XmlDocument xmlStructure = new XmlDocument();
                Stream stmXml = (Stream)ResourceLoader.GetFileStream("LayoutStructure.xml");
                // When a structure resource is missing, its viewer gets an empty XmlDocument as
                // its structure.
                if (stmXml != null)
                {
                    xmlStructure.Load(stmXml);
                }
                m_ProductXmlTreeViewer.Structure = xmlStructure;
                m_ProductXmlTreeViewer.TreeData = m_xmlProduct.DocumentElement;
                // Each viewer starts with nothing selected; the tab handler restores selections
                // later.
                m_ProductXmlTreeViewer.TreeView.SelectNode(null);
                xmlStructure = new XmlDocument();
                stmXml = ResourceLoader.GetFileStream("CustomerTreeStructure.xml");
                if (stmXml != null)
                {
                    xmlStructure.Load(stmXml);
                }
                m_CustomerXmlTreeViewer.Structure = xmlStructure;
                m_CustomerXmlTreeViewer.TreeData = m_xmlCustomer.DocumentElement;
                m_CustomerXmlTreeViewer.TreeView.SelectNode(null);
                xmlStructure = new XmlDocument();
                stmXml = ResourceLoader.GetFileStream("EMailsTreeStructure.xml");
                if (stmXml != null)
                {
                    xmlStructure.Load(stmXml);
                }
                m_EMailTreeViewer.Structure = xmlStructure;
                m_EMailTreeViewer.TreeData = m_xmlEMails.DocumentElement;
                m_EMailTreeViewer.TreeView.SelectNode(null);
            }
            else
            {
                MessageBox.Show("Your license for the Cylarel.Licensing System isn't valid", m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The splash closes on both paths, so an invalid licence does not leave it open.
            if (m_Splash != null)
            {
                m_Splash.Close();
            }
        }
        //======================================
        // saves changes and removes deleted entries from the database
        private void ApplyChanges()
        {
            // Each viewer applies its own edits before the form's flag is tested.
            m_ProductXmlTreeViewer.ApplyChanges();
            m_CustomerXmlTreeViewer.ApplyChanges();
            m_EMailTreeViewer.ApplyChanges();
            // Only the form's own flag controls deletions here; the viewers' DataChanged flags are
            // tested in LicenseGeneratorForm_Closing.
            if (this.DataChanged)
            {
                //
                //  removing deleted products
                //
                XmlNodeList xnlSkipNodes = m_xmlProduct.SelectNodes("//*[@Cylarel.TreeView.Skip='" + Boolean.TrueString 
                    + "' "
                        + "and not(@Cylarel.IsNew)]");
                foreach (XmlElement xelSkip in ToElementArray(xnlSkipNodes))
                {
                    // The element's local name is used as the table name. Example: a skipped
                    // Version element gives "Delete From Version Where ProductName=… And Major=…
                    // And Minor=… And Build=… And Revision=…", with each value passed through
                    // DbBaseView.MapDbValue.
                    string sDeleteCommand = "Delete From " + xelSkip.LocalName + " Where ";
                    switch (xelSkip.LocalName)
                    {
                        case "Product":
                            sDeleteCommand += "Name=" + DbBaseView.MapDbValue(xelSkip.GetAttribute("Name"));
                            break;
                        case "Version":
                            sDeleteCommand += "ProductName=" + DbBaseView.MapDbValue(xelSkip.GetAttribute("ProductName"))
                                + " And Major=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("Major"), 0))
                                + " And Minor=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("Minor"), 0))
                                + " And Build=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("Build"), 0))
                                + " And Revision=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("Revision"), 0));
                            break;
                        case "LicenseType":
                            sDeleteCommand += "LicenseID=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("LicenseID"), 0));
                            break;
                        case "Purchase":
                            sDeleteCommand += "PurchaseID=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("PurchaseID"), 0));
                            break;
                    }
                    // ExecuteNonQuery's count is not checked, so the element leaves the document
                    // once the delete succeeds or the user stops retrying.
                    this.ExecuteNonQuery(sDeleteCommand);
                    xelSkip.ParentNode.RemoveChild(xelSkip);
                }
                //
                //  removing deleted customers
                //
                xnlSkipNodes = m_xmlCustomer.SelectNodes("//*[@Cylarel.TreeView.Skip='" + Boolean.TrueString 
                    + "' "
                        + "and not(@Cylarel.IsNew)]");
                foreach (XmlElement xelSkip in ToElementArray(xnlSkipNodes))
                {
                    string sDeleteCommand = "Delete From " + xelSkip.LocalName + " Where ";
                    switch (xelSkip.LocalName)
                    {
                        case "Customer":
                            sDeleteCommand += "CustomerID=" 
                                + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("CustomerID"), 0));
                            break;
                    }
                    this.ExecuteNonQuery(sDeleteCommand);
                    xelSkip.ParentNode.RemoveChild(xelSkip);
                }
                //
                //  removing deleted eMail configurations
                //
                xnlSkipNodes = m_xmlEMails.SelectNodes("//*[@Cylarel.TreeView.Skip='" + Boolean.TrueString 
                    + "' "
                        + "and not(@Cylarel.IsNew)]");
                foreach (XmlElement xelSkip in ToElementArray(xnlSkipNodes))
                {
                    string sDeleteCommand = "Delete From " + xelSkip.LocalName + " Where ";
                    switch (xelSkip.LocalName)
                    {
                        case "EMailConfig":
                            // Version rows that point to this configuration as purchase or
                            // activation letter have that reference set to NULL first, so no
                            // Version row refers to the deleted EMailConfig row.
                            int iEMailNodeId = Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("EMailID"), 0);
                            string sRemoveRefToEmailCommand = "Update Version Set PurchaseLetterID = NULL Where PurchaseLetterID=" 
                                + DbBaseView.MapDbValue(iEMailNodeId);
                            this.ExecuteNonQuery(sRemoveRefToEmailCommand);
                            sRemoveRefToEmailCommand = "Update Version Set ActivationLetterID = NULL Where ActivationLetterID=" 
                                + DbBaseView.MapDbValue(iEMailNodeId);
                            this.ExecuteNonQuery(sRemoveRefToEmailCommand);
                            sDeleteCommand += "EMailID=" + DbBaseView.MapDbValue(Licensing.ResourceLoader.GetInteger(xelSkip.GetAttribute("EMailID"), 0));
                            break;
                    }
                    this.ExecuteNonQuery(sDeleteCommand);
                    xelSkip.ParentNode.RemoveChild(xelSkip);
                }
            }
            // Cleared even when no element matched, so the next save skips the deletion pass
            // unless something sets the flag again.
            DataChanged = false;
        }
        //======================================
        // copies the selected elements so the document can be changed while they are processed
        private static XmlElement[] ToElementArray(XmlNodeList axnlNodes)
        {
            XmlElement[] axelNodes = new XmlElement[axnlNodes.Count];
            for (int i = 0; i < axelNodes.Length; i++)
            {
                axelNodes[i] = (XmlElement)axnlNodes[i];
            }
            return axelNodes;
        }
        //======================================
        // program termination
        private void miExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void LicenseGeneratorForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any of the four change flags triggers the prompt. Cancel keeps the form open, Yes
            // saves and then closes, and No closes without saving.
            if (m_ProductXmlTreeViewer.DataChanged || m_CustomerXmlTreeViewer.DataChanged || m_EMailTreeViewer.DataChanged || DataChanged)
            {
                DialogResult drDataChanged = MessageBox.Show("Data have been changed." + "\n" +
                                        "Do you want to save all unsaved data before exit?"
                                        , m_sApplicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (drDataChanged == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (drDataChanged == DialogResult.Yes)
                {
                    ApplyChanges();
                }
            }
        }
        //======================================
        // command for saving data 
        private void miSave_Click(object sender, System.EventArgs e)
        {
            ApplyChanges();
        }
        //======================================
        // command for creation new product description in product TreeView
        private void miNewProduct_Click(object sender, System.EventArgs e)
        {
            // The limit check runs against the current root before the element is appended, the
            // same way it does while loading.
            XmlElement xelNewProduct = m_xmlProduct.CreateElement("Product");
            if (CryptoHelper.CheckLimits(m_xmlProduct.DocumentElement, xelNewProduct, m_License))
            {
                m_xmlProduct.DocumentElement.AppendChild(xelNewProduct);
                // Marks the product as unsaved, so if it is deleted before saving, ApplyChanges
                // issues no Delete for it.
                xelNewProduct.SetAttribute("Cylarel.IsNew", Boolean.TrueString);
                // The new element has no Name yet, so it is not counted. Example: with "New
                // Product 1" and "New Product 2" present, the count is 2 and the name becomes "New
                // Product 3".
                XmlNodeList xtlNew = m_xmlProduct.DocumentElement.SelectNodes("*[starts-with(@Name, 'New Product')]");
                xelNewProduct.SetAttribute("Name", "New Product " + (xtlNew.Count + 1));
                // The following selection takes the last root node of the tree, so it lands on
                // this product only when AddTreeNode places it last.
                m_ProductXmlTreeViewer.TreeView.AddTreeNode(null, xelNewProduct);

                // select new product
                m_ProductXmlTreeViewer.TreeView.SelectNode(m_ProductXmlTreeViewer.TreeView.Nodes[m_ProductXmlTreeViewer.TreeView.Nodes.Count-1]);

                this.DataChanged = true;
            }
        }

        #region ILicenseKeyProvider Members
        
        /// <summary>
        /// Form-level change flag, kept apart from each viewer's own flag; it decides whether
        /// ApplyChanges runs its deletion pass.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return m_bDataChanged;
            }
            set
            {
                m_bDataChanged = value;
            }
        }
        
        /// <summary>
        /// Empty when the resource is missing; ReadLine returns null when the resource has no
        /// lines.
        /// </summary>
        public string LicenseParameters
        {
            get
            {
                string sLicenseParameters = "";
                Stream stmData = (Stream)Cylarel.Licensing.ResourceLoader.GetFileStream(m_sParameters);
                if (stmData != null)
                {
                    StreamReader srData = new StreamReader(stmData);
                    sLicenseParameters = srData.ReadLine();
                    stmData.Close();
                }
                return sLicenseParameters;
            }
        }

        /// <summary>
        /// The first ReadLine skips the parameters line, so the second line is returned as the key.
        /// </summary>
        public string LicenseKey
        {
            get
            {
                string sKey = "";
                Stream stmData = (Stream)Cylarel.Licensing.ResourceLoader.GetFileStream(m_sParameters);
                if (stmData != null)
                {
                    StreamReader srData = new StreamReader(stmData);
                    sKey = srData.ReadLine();
                    sKey = srData.ReadLine();
                    stmData.Close();
                }
                return sKey;
            }
        }

        /// <summary>
        /// Fixed name of the licence file that the provider is given.
        /// </summary>
        public string LicenseFileName
        {
            get
            {
                return "Cylarel.Licensing.License.lic";
            }
        }

        // The other settings of the licence provider take the values the licensed programs give
        // them: no bypass, the user's key store and protected storage, no embedded licence.
        public bool BypassExpirationCheck
        {
            get { return false; }
        }

        public bool UseMachineKeyStore
        {
            get { return false; }
        }

        public bool EmbeddedOnly
        {
            get { return false; }
        }

        public bool BypassSignatureForEmbedded
        {
            get { return false; }
        }

        public int ServiceIndex
        {
            // These counts are handed to the licence provider unchanged.
            get { return 1; }
        }

        public int ProtectedStorage
        {
            get { return 0; }
        }

        public System.Reflection.Assembly EmbeddedLicenseAssembly
        {
            get { return null; }
        }

        public bool UseMachineProtectedStorage
        {
            get { return false; }
        }

        public string BaseContainerName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Tells the provider to load the licence; with EmbeddedOnly false, it is not limited to an
        /// embedded licence.
        /// </summary>
        public bool DoLoadLicense
        {
            get { return true; }
        }

        public int MaxContainersNumber
        {
            get { return 20; }
        }

        #endregion

        private void miProductReference_Click(object sender, System.EventArgs e)
        {
            // Opens the help collection in the Dexplore viewer as a separate process; the form
            // does not wait for it.
            System.Diagnostics.Process.Start("Dexplore", "/helpcol ms-help://Cylarel.Licensing.Help");
        }

        private void miAbout_Click(object sender, System.EventArgs e)
        {
            // Shown modally, so the main form is blocked until it closes.
            AboutForm fAbout = new AboutForm();
            fAbout.ShowDialog();
        }
        /// <summary>
        /// HttpServerUtility instance for current application
        /// </summary>
        public System.Web.HttpServerUtility HttpServer
        {
            // Forwards to the licence; reads return null and writes are dropped while no licence
            // is held.
            get
            {
                if (m_License != null)
                {
                    return m_License.HttpServer;
                }
                return null;
            }
            set
            {
                if (m_License != null)
                {
                    m_License.HttpServer = value;
                }
            }
        }

        private void miRunProductWizard_Click(object sender, System.EventArgs e)
        {
            XmlElement xelNewProduct = m_xmlProduct.CreateElement("Product");
            // The element built here is used only for the limit check before the wizard opens. The
            // product that is added is the one returned by the wizard.
            if (CryptoHelper.CheckLimits(m_xmlProduct.DocumentElement, xelNewProduct, m_License))
            {
                //
                // run wizard
                //
                ProductWizardForm pwfProductWizard = new ProductWizardForm(m_License);
                // Any result other than OK leaves the document, the tree and the change flag as
                // they were.
                if (pwfProductWizard.ShowDialog() == DialogResult.OK)
                {
                    //
                    // import created product
                    //
                    XmlElement xelNewProductNode = pwfProductWizard.Product;
                    // ImportNode with deep set to true copies the wizard's element and its
                    // children into m_xmlProduct, since the element comes from another document.
                    // No Cylarel.IsNew attribute is set here.
                    xelNewProduct = (XmlElement)m_xmlProduct.DocumentElement.AppendChild(m_xmlProduct.ImportNode(
                                                        xelNewProductNode, true));
                    m_ProductXmlTreeViewer.TreeView.AddTreeNode(null, xelNewProduct);

                    // select new product
                    m_ProductXmlTreeViewer.TreeView.SelectNode(
                            m_ProductXmlTreeViewer.TreeView.Nodes[m_ProductXmlTreeViewer.TreeView.Nodes.Count - 1]);

                    // Setting the flag makes the closing prompt offer to save the imported
                    // product.
                    this.DataChanged = true;
                }
            }
        }
    }
}
