namespace Cylarel.Licensing.LicenseManager.Views
{
    partial class ManagerBaseView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ManagerBaseView
            // 
            this.Name = "ManagerBaseView";
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
