namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
    partial class LicenseTypeCommandsView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseTypeCommandsView));
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdSynchronize = new System.Windows.Forms.Button();
            this.cmdSynchronizePurchaseList = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.lblTotal = new System.Windows.Forms.Label();
            this.m_SyncProgress = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdDelete
            // 
            this.cmdDelete.AccessibleDescription = null;
            this.cmdDelete.AccessibleName = null;
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.BackgroundImage = null;
            this.cmdDelete.Font = null;
            this.cmdDelete.Name = "cmdDelete";
            this.ttMain.SetToolTip(this.cmdDelete, resources.GetString("cmdDelete.ToolTip"));
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdSynchronize
            // 
            this.cmdSynchronize.AccessibleDescription = null;
            this.cmdSynchronize.AccessibleName = null;
            resources.ApplyResources(this.cmdSynchronize, "cmdSynchronize");
            this.cmdSynchronize.BackgroundImage = null;
            this.cmdSynchronize.Font = null;
            this.cmdSynchronize.Name = "cmdSynchronize";
            this.ttMain.SetToolTip(this.cmdSynchronize, resources.GetString("cmdSynchronize.ToolTip"));
            this.cmdSynchronize.UseVisualStyleBackColor = true;
            this.cmdSynchronize.Click += new System.EventHandler(this.cmdSynchronize_Click);
            // 
            // cmdSynchronizePurchaseList
            // 
            this.cmdSynchronizePurchaseList.AccessibleDescription = null;
            this.cmdSynchronizePurchaseList.AccessibleName = null;
            resources.ApplyResources(this.cmdSynchronizePurchaseList, "cmdSynchronizePurchaseList");
            this.cmdSynchronizePurchaseList.BackgroundImage = null;
            this.cmdSynchronizePurchaseList.Font = null;
            this.cmdSynchronizePurchaseList.Name = "cmdSynchronizePurchaseList";
            this.ttMain.SetToolTip(this.cmdSynchronizePurchaseList, resources.GetString("cmdSynchronizePurchaseList.ToolTip"));
            this.cmdSynchronizePurchaseList.UseVisualStyleBackColor = true;
            this.cmdSynchronizePurchaseList.Click += new System.EventHandler(this.cmdSynchronizePurchaseList_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ttMain.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // dtpFrom
            // 
            this.dtpFrom.AccessibleDescription = null;
            this.dtpFrom.AccessibleName = null;
            resources.ApplyResources(this.dtpFrom, "dtpFrom");
            this.dtpFrom.BackgroundImage = null;
            this.dtpFrom.CalendarFont = null;
            this.dtpFrom.CustomFormat = null;
            this.dtpFrom.Font = null;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Name = "dtpFrom";
            this.ttMain.SetToolTip(this.dtpFrom, resources.GetString("dtpFrom.ToolTip"));
            // 
            // dtpTo
            // 
            this.dtpTo.AccessibleDescription = null;
            this.dtpTo.AccessibleName = null;
            resources.ApplyResources(this.dtpTo, "dtpTo");
            this.dtpTo.BackgroundImage = null;
            this.dtpTo.CalendarFont = null;
            this.dtpTo.CustomFormat = null;
            this.dtpTo.Font = null;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Name = "dtpTo";
            this.ttMain.SetToolTip(this.dtpTo, resources.GetString("dtpTo.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.ttMain.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // lblTotal
            // 
            this.lblTotal.AccessibleDescription = null;
            this.lblTotal.AccessibleName = null;
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            this.ttMain.SetToolTip(this.lblTotal, resources.GetString("lblTotal.ToolTip"));
            // 
            // m_SyncProgress
            // 
            this.m_SyncProgress.AccessibleDescription = null;
            this.m_SyncProgress.AccessibleName = null;
            resources.ApplyResources(this.m_SyncProgress, "m_SyncProgress");
            this.m_SyncProgress.BackgroundImage = null;
            this.m_SyncProgress.Font = null;
            this.m_SyncProgress.Name = "m_SyncProgress";
            this.m_SyncProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ttMain.SetToolTip(this.m_SyncProgress, resources.GetString("m_SyncProgress.ToolTip"));
            // 
            // LicenseTypeCommandsView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_SyncProgress);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdSynchronizePurchaseList);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdSynchronize);
            this.Font = null;
            this.Name = "LicenseTypeCommandsView";
            this.ttMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Resize += new System.EventHandler(this.LicenseTypeCommandsView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdSynchronize;
        private System.Windows.Forms.Button cmdSynchronizePurchaseList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ProgressBar m_SyncProgress;
    }
}
