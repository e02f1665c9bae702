using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Cylarel.Chart.LayoutViews
{
	public partial class ScaleView
    {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null) {
				components.Dispose();
			}
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleView));
            this.m_lblMax = new System.Windows.Forms.Label();
            this.m_txtMax = new System.Windows.Forms.TextBox();
            this.m_lblMin = new System.Windows.Forms.Label();
            this.m_txtMin = new System.Windows.Forms.TextBox();
            this.m_lblMajorUnit = new System.Windows.Forms.Label();
            this.m_txtMajorUnit = new System.Windows.Forms.TextBox();
            this.m_lblMinorUnit = new System.Windows.Forms.Label();
            this.m_txtMinorUnit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_lblMax
            // 
            this.m_lblMax.AccessibleDescription = null;
            this.m_lblMax.AccessibleName = null;
            resources.ApplyResources(this.m_lblMax, "label1");
            this.m_lblMax.Font = null;
            this.m_lblMax.Name = "label1";
            // 
            // m_txtMax
            // 
            this.m_txtMax.AccessibleDescription = null;
            this.m_txtMax.AccessibleName = null;
            resources.ApplyResources(this.m_txtMax, "txtScaleMax");
            this.m_txtMax.BackgroundImage = null;
            this.m_txtMax.Font = null;
            this.m_txtMax.Name = "txtScaleMax";
            this.m_txtMax.Tag = "Max";
            // 
            // m_lblMin
            // 
            this.m_lblMin.AccessibleDescription = null;
            this.m_lblMin.AccessibleName = null;
            resources.ApplyResources(this.m_lblMin, "label2");
            this.m_lblMin.Font = null;
            this.m_lblMin.Name = "label2";
            // 
            // m_txtMin
            // 
            this.m_txtMin.AccessibleDescription = null;
            this.m_txtMin.AccessibleName = null;
            resources.ApplyResources(this.m_txtMin, "txtScaleMin");
            this.m_txtMin.BackgroundImage = null;
            this.m_txtMin.Font = null;
            this.m_txtMin.Name = "txtScaleMin";
            this.m_txtMin.Tag = "Min";
            // 
            // m_lblMajorUnit
            // 
            this.m_lblMajorUnit.AccessibleDescription = null;
            this.m_lblMajorUnit.AccessibleName = null;
            resources.ApplyResources(this.m_lblMajorUnit, "label3");
            this.m_lblMajorUnit.Font = null;
            this.m_lblMajorUnit.Name = "label3";
            // 
            // m_txtMajorUnit
            // 
            this.m_txtMajorUnit.AccessibleDescription = null;
            this.m_txtMajorUnit.AccessibleName = null;
            resources.ApplyResources(this.m_txtMajorUnit, "txtScaleMajorUnit");
            this.m_txtMajorUnit.BackgroundImage = null;
            this.m_txtMajorUnit.Font = null;
            this.m_txtMajorUnit.Name = "txtScaleMajorUnit";
            this.m_txtMajorUnit.Tag = "MajorUnit";
            // 
            // m_lblMinorUnit
            // 
            this.m_lblMinorUnit.AccessibleDescription = null;
            this.m_lblMinorUnit.AccessibleName = null;
            resources.ApplyResources(this.m_lblMinorUnit, "label4");
            this.m_lblMinorUnit.Font = null;
            this.m_lblMinorUnit.Name = "label4";
            // 
            // m_txtMinorUnit
            // 
            this.m_txtMinorUnit.AccessibleDescription = null;
            this.m_txtMinorUnit.AccessibleName = null;
            resources.ApplyResources(this.m_txtMinorUnit, "txtScaleMinorUnit");
            this.m_txtMinorUnit.BackgroundImage = null;
            this.m_txtMinorUnit.Font = null;
            this.m_txtMinorUnit.Name = "txtScaleMinorUnit";
            this.m_txtMinorUnit.Tag = "MinorUnit";
            // 
            // ScaleView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_txtMinorUnit);
            this.Controls.Add(this.m_lblMinorUnit);
            this.Controls.Add(this.m_txtMajorUnit);
            this.Controls.Add(this.m_lblMajorUnit);
            this.Controls.Add(this.m_txtMin);
            this.Controls.Add(this.m_lblMin);
            this.Controls.Add(this.m_txtMax);
            this.Controls.Add(this.m_lblMax);
            this.Font = null;
            this.Name = "ScaleView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Label m_lblMax;
        private TextBox m_txtMax;
        private Label m_lblMin;
        private TextBox m_txtMin;
        private Label m_lblMajorUnit;
        private TextBox m_txtMajorUnit;
        private Label m_lblMinorUnit;
        private TextBox m_txtMinorUnit;
    }
}
