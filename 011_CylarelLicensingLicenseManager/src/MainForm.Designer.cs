namespace Cylarel.Licensing.LicenseManager
{
    partial class MainForm
    {			
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNewProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRunProductWizard = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAction = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiActivationService = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiContents = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiIndex = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbNewProduct = new System.Windows.Forms.ToolStripButton();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpProducts = new System.Windows.Forms.TabPage();
			this.m_dtvProducts = new Cylarel.TreeView.DbTreeViewer();
			this.tpCustomers = new System.Windows.Forms.TabPage();
			this.m_dtvCustomer = new Cylarel.TreeView.DbTreeViewer();
			this.tpEMailConfig = new System.Windows.Forms.TabPage();
			this.m_dtvEMailConfig = new Cylarel.TreeView.DbTreeViewer();
			this.m_dsMSAccess = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
			this.m_MSSql = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSet();
			this.m_taAccessProduct = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.ProductTableAdapter();
			this.m_taSqlPoduct = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.ProductTableAdapter();
			this.m_DatabaseManager = new Cylarel.Licensing.LicenseManager.Database.DatabaseManager(this.components);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiUpgradeEdition = new System.Windows.Forms.ToolStripMenuItem();
			this.msMain.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tpProducts.SuspendLayout();
			this.tpCustomers.SuspendLayout();
			this.tpEMailConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dsMSAccess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MSSql)).BeginInit();
			this.SuspendLayout();
			// 
			// msMain
			// 
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.tsmiAction,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.msMain, "msMain");
			this.msMain.Name = "msMain";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNew,
            this.tsmiSave,
            this.toolStripSeparator2,
            this.tsmiExit});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// tsmiNew
			// 
			this.tsmiNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewProduct,
            this.tsmiRunProductWizard});
			resources.ApplyResources(this.tsmiNew, "tsmiNew");
			this.tsmiNew.Name = "tsmiNew";
			// 
			// tsmiNewProduct
			// 
			this.tsmiNewProduct.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.NewProduct;
			this.tsmiNewProduct.Name = "tsmiNewProduct";
			resources.ApplyResources(this.tsmiNewProduct, "tsmiNewProduct");
			this.tsmiNewProduct.Click += new System.EventHandler(this.tsmiNewProduct_Click);
			// 
			// tsmiRunProductWizard
			// 
			this.tsmiRunProductWizard.Name = "tsmiRunProductWizard";
			resources.ApplyResources(this.tsmiRunProductWizard, "tsmiRunProductWizard");
			this.tsmiRunProductWizard.Click += new System.EventHandler(this.tsmiRunProductWizard_Click);
			// 
			// tsmiSave
			// 
			this.tsmiSave.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.save;
			resources.ApplyResources(this.tsmiSave, "tsmiSave");
			this.tsmiSave.Name = "tsmiSave";
			this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsmiExit
			// 
			this.tsmiExit.Name = "tsmiExit";
			resources.ApplyResources(this.tsmiExit, "tsmiExit");
			this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
			// 
			// tsmiAction
			// 
			this.tsmiAction.Name = "tsmiAction";
			resources.ApplyResources(this.tsmiAction, "tsmiAction");
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOptions,
            this.tsmiActivationService});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
			// 
			// tsmiOptions
			// 
			resources.ApplyResources(this.tsmiOptions, "tsmiOptions");
			this.tsmiOptions.Name = "tsmiOptions";
			this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
			// 
			// tsmiActivationService
			// 
			resources.ApplyResources(this.tsmiActivationService, "tsmiActivationService");
			this.tsmiActivationService.Name = "tsmiActivationService";
			this.tsmiActivationService.Click += new System.EventHandler(this.tsmiActivationService_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContents,
            this.tsmiIndex,
            this.toolStripSeparator5,
            this.tsmiUpgradeEdition,
            this.toolStripSeparator1,
            this.tsmiAbout});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// tsmiContents
			// 
			resources.ApplyResources(this.tsmiContents, "tsmiContents");
			this.tsmiContents.Name = "tsmiContents";
			this.tsmiContents.Click += new System.EventHandler(this.tsmiContents_Click);
			// 
			// tsmiIndex
			// 
			resources.ApplyResources(this.tsmiIndex, "tsmiIndex");
			this.tsmiIndex.Name = "tsmiIndex";
			this.tsmiIndex.Click += new System.EventHandler(this.tsmiIndex_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsmiAbout
			// 
			this.tsmiAbout.Name = "tsmiAbout";
			resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
			this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
			// 
			// tsMain
			// 
			this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbNewProduct});
			resources.ApplyResources(this.tsMain, "tsMain");
			this.tsMain.Name = "tsMain";
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.save;
			resources.ApplyResources(this.tsbSave, "tsbSave");
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Click += new System.EventHandler(this.tsmiSave_Click);
			// 
			// tsbNewProduct
			// 
			this.tsbNewProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewProduct.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.NewProduct;
			resources.ApplyResources(this.tsbNewProduct, "tsbNewProduct");
			this.tsbNewProduct.Name = "tsbNewProduct";
			this.tsbNewProduct.Click += new System.EventHandler(this.tsmiNewProduct_Click);
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpProducts);
			this.tcMain.Controls.Add(this.tpCustomers);
			this.tcMain.Controls.Add(this.tpEMailConfig);
			resources.ApplyResources(this.tcMain, "tcMain");
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// tpProducts
			// 
			this.tpProducts.Controls.Add(this.m_dtvProducts);
			resources.ApplyResources(this.tpProducts, "tpProducts");
			this.tpProducts.Name = "tpProducts";
			this.tpProducts.UseVisualStyleBackColor = true;
			// 
			// m_dtvProducts
			// 
			this.m_dtvProducts.DataSource = null;
			this.m_dtvProducts.DefaultMenuItem = this.tsmiAction;
			resources.ApplyResources(this.m_dtvProducts, "m_dtvProducts");
			this.m_dtvProducts.MenuStrip = this.msMain;
			this.m_dtvProducts.Name = "m_dtvProducts";
			this.m_dtvProducts.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtvProducts.SplitterWidth = 4;
			this.m_dtvProducts.ToolStrip = this.tsMain;
			this.m_dtvProducts.TreeViewWidth = 220;
			this.m_dtvProducts.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
			// 
			// tpCustomers
			// 
			this.tpCustomers.Controls.Add(this.m_dtvCustomer);
			resources.ApplyResources(this.tpCustomers, "tpCustomers");
			this.tpCustomers.Name = "tpCustomers";
			this.tpCustomers.UseVisualStyleBackColor = true;
			// 
			// m_dtvCustomer
			// 
			this.m_dtvCustomer.DataSource = null;
			this.m_dtvCustomer.DefaultMenuItem = this.tsmiAction;
			resources.ApplyResources(this.m_dtvCustomer, "m_dtvCustomer");
			this.m_dtvCustomer.MenuStrip = this.msMain;
			this.m_dtvCustomer.Name = "m_dtvCustomer";
			this.m_dtvCustomer.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtvCustomer.SplitterWidth = 4;
			this.m_dtvCustomer.ToolStrip = this.tsMain;
			this.m_dtvCustomer.TreeViewWidth = 212;
			this.m_dtvCustomer.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
			// 
			// tpEMailConfig
			// 
			this.tpEMailConfig.Controls.Add(this.m_dtvEMailConfig);
			resources.ApplyResources(this.tpEMailConfig, "tpEMailConfig");
			this.tpEMailConfig.Name = "tpEMailConfig";
			this.tpEMailConfig.UseVisualStyleBackColor = true;
			// 
			// m_dtvEMailConfig
			// 
			this.m_dtvEMailConfig.DataSource = null;
			this.m_dtvEMailConfig.DefaultMenuItem = this.tsmiAction;
			resources.ApplyResources(this.m_dtvEMailConfig, "m_dtvEMailConfig");
			this.m_dtvEMailConfig.MenuStrip = this.msMain;
			this.m_dtvEMailConfig.Name = "m_dtvEMailConfig";
			this.m_dtvEMailConfig.NavigatorBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dtvEMailConfig.SplitterWidth = 4;
			this.m_dtvEMailConfig.ToolStrip = this.tsMain;
			this.m_dtvEMailConfig.TreeViewWidth = 278;
			this.m_dtvEMailConfig.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
			// 
			// m_dsMSAccess
			// 
			this.m_dsMSAccess.DataSetName = "MSAccessLicenseManagerDataSet";
			this.m_dsMSAccess.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// m_MSSql
			// 
			this.m_MSSql.DataSetName = "MSSqlLicenseManagerDataSet";
			this.m_MSSql.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// m_taAccessProduct
			// 
			this.m_taAccessProduct.ClearBeforeFill = true;
			// 
			// m_taSqlPoduct
			// 
			this.m_taSqlPoduct.ClearBeforeFill = true;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmiUpgradeEdition
			// 
			this.tsmiUpgradeEdition.Name = "tsmiUpgradeEdition";
			resources.ApplyResources(this.tsmiUpgradeEdition, "tsmiUpgradeEdition");
			this.tsmiUpgradeEdition.Click += new System.EventHandler(this.tsmiUpgradeEdition_Click);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.msMain);
			this.MainMenuStrip = this.msMain;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.tcMain.ResumeLayout(false);
			this.tpProducts.ResumeLayout(false);
			this.tpCustomers.ResumeLayout(false);
			this.tpEMailConfig.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dsMSAccess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MSSql)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	
		private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewProduct;
        private System.Windows.Forms.ToolStripMenuItem tsmiRunProductWizard;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiAction;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiContents;
        private System.Windows.Forms.ToolStripMenuItem tsmiIndex;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiOptions;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbNewProduct;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpProducts;
        private System.Windows.Forms.TabPage tpCustomers;
        private System.Windows.Forms.TabPage tpEMailConfig;
        private Database.MSAccessLicenseManagerDataSet m_dsMSAccess;
        private Database.MSSqlLicenseManagerDataSet m_MSSql;
        private Database.MSAccessLicenseManagerDataSetTableAdapters.ProductTableAdapter m_taAccessProduct;
        private Database.MSSqlLicenseManagerDataSetTableAdapters.ProductTableAdapter m_taSqlPoduct;
        private Database.DatabaseManager m_DatabaseManager;
        private Cylarel.TreeView.DbTreeViewer m_dtvEMailConfig;
        private Cylarel.TreeView.DbTreeViewer m_dtvCustomer;
        private Cylarel.TreeView.DbTreeViewer m_dtvProducts;
        private System.Windows.Forms.ToolStripMenuItem tsmiActivationService;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpgradeEdition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }

    
}
