using System.ComponentModel;
using System.Windows.Forms;

namespace Cylarel.Chart.TreeView
{
    partial class DataViewBase
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewBase));
            this.SuspendLayout();
            // 
            // DataViewBase
            // 
            this.Name = "DataViewBase";
            resources.ApplyResources(this, "$this");
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
