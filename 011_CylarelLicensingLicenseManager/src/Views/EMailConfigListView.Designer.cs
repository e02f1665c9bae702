namespace Cylarel.Licensing.LicenseManager.Views {
    partial class EMailConfigListView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMailConfigListView));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbAddEMailConfig = new System.Windows.Forms.ToolStripButton();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.containerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddEMailConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmiAddEMailConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            this.tsMain.SuspendLayout();
            this.msMain.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddEMailConfig});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsbAddEMailConfig
            // 
            this.tsbAddEMailConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddEMailConfig.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.NewLetter;
            resources.ApplyResources(this.tsbAddEMailConfig, "tsbAddEMailConfig");
            this.tsbAddEMailConfig.Name = "tsbAddEMailConfig";
            this.tsbAddEMailConfig.Click += new System.EventHandler(this.tsmiAddEMailConfiguration_Click);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.containerToolStripMenuItem});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
            // 
            // containerToolStripMenuItem
            // 
            this.containerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddEMailConfiguration});
            this.containerToolStripMenuItem.Name = "containerToolStripMenuItem";
            resources.ApplyResources(this.containerToolStripMenuItem, "containerToolStripMenuItem");
            // 
            // tsmiAddEMailConfiguration
            // 
            this.tsmiAddEMailConfiguration.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.NewLetter;
            this.tsmiAddEMailConfiguration.Name = "tsmiAddEMailConfiguration";
            resources.ApplyResources(this.tsmiAddEMailConfiguration, "tsmiAddEMailConfiguration");
            this.tsmiAddEMailConfiguration.Click += new System.EventHandler(this.tsmiAddEMailConfiguration_Click);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiAddEMailConfiguration});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            // 
            // tscmiAddEMailConfiguration
            // 
            this.tscmiAddEMailConfiguration.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.NewLetter;
            this.tscmiAddEMailConfiguration.Name = "tscmiAddEMailConfiguration";
            resources.ApplyResources(this.tscmiAddEMailConfiguration, "tscmiAddEMailConfiguration");
            this.tscmiAddEMailConfiguration.Click += new System.EventHandler(this.tsmiAddEMailConfiguration_Click);
            // 
            // EMailConfigListView
            // 
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.FormMenuStrip = this.msMain;
            this.FormToolStrip = this.tsMain;
            this.HelpUrl = "Cylarel.LicenseGenerator.EMailConfig.EMailListView.htm";
            this.Name = "EMailConfigListView";
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbAddEMailConfig;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem containerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddEMailConfiguration;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tscmiAddEMailConfiguration;
    }
}
