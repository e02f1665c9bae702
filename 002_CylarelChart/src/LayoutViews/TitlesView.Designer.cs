namespace Cylarel.Chart.LayoutViews
{
    partial class TitlesView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitlesView));
            this.label1 = new System.Windows.Forms.Label();
            this.cbDocking = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudLocation = new System.Windows.Forms.NumericUpDown();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.nudLocation)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cbDocking
            // 
            this.cbDocking.AccessibleDescription = null;
            this.cbDocking.AccessibleName = null;
            resources.ApplyResources(this.cbDocking, "cbDocking");
            this.cbDocking.BackgroundImage = null;
            this.cbDocking.Font = null;
            this.cbDocking.FormattingEnabled = true;
            this.cbDocking.Name = "cbDocking";
            this.cbDocking.Tag = "Docking";
            this.cbDocking.SelectedIndexChanged += new System.EventHandler(this.OnDockingChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // nudLocation
            // 
            this.nudLocation.AccessibleDescription = null;
            this.nudLocation.AccessibleName = null;
            resources.ApplyResources(this.nudLocation, "nudLocation");
            this.nudLocation.Font = null;
            this.nudLocation.Name = "nudLocation";
            this.nudLocation.Tag = "Location";
            // 
            // cmsMain
            // 
            this.cmsMain.AccessibleDescription = null;
            this.cmsMain.AccessibleName = null;
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.BackgroundImage = null;
            this.cmsMain.Font = null;
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddTitle,
            this.toolStripMenuItem1,
            this.tsmiDelete});
            this.cmsMain.Name = "contextMenuStrip1";
            // 
            // tsmiAddTitle
            // 
            this.tsmiAddTitle.AccessibleDescription = null;
            this.tsmiAddTitle.AccessibleName = null;
            resources.ApplyResources(this.tsmiAddTitle, "tsmiAddTitle");
            this.tsmiAddTitle.BackgroundImage = null;
            this.tsmiAddTitle.Name = "tsmiAddTitle";
            this.tsmiAddTitle.ShortcutKeyDisplayString = null;
            this.tsmiAddTitle.Click += new System.EventHandler(this.OnTsmiAddTitleClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.AccessibleDescription = null;
            this.tsmiDelete.AccessibleName = null;
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.BackgroundImage = null;
            this.tsmiDelete.Image = Resources.Images.Trashcan;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.ShortcutKeyDisplayString = null;
            this.tsmiDelete.Click += new System.EventHandler(this.OnTsmiDeleteClick);
            // 
            // TitlesView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.nudLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDocking);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "TitlesView";
            ((System.ComponentModel.ISupportInitialize)(this.nudLocation)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDocking;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudLocation;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    }
}
