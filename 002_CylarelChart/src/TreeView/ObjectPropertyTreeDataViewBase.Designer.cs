using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.TreeView
{
    partial class ObjectPropertyTreeDataViewBase
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ObjectPropertyTreeDataViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ObjectPropertyTreeDataViewBase";
            this.Size = new System.Drawing.Size(299, 150);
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
