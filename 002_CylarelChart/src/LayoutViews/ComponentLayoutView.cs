/*
 * A chart editor panel with two number boxes and a vertical-alignment drop-down, each editing
 * control carrying a Tag string. The constructor builds the controls, fills the drop-down from the
 * ChartVerticalAlignment enum with text from the Messages resources, and then hands the control
 * collection to SetEvents. ViewName gives the panel's localized title.
 */
#region Using directives

using System.Windows.Forms;
using System.Drawing.Design;
using Cylarel.Chart;

using Cylarel.Chart.Resources;
using System.Resources;

#endregion

namespace Cylarel.Chart.LayoutViews
{
    using Strings = Cylarel.Chart.Resources.Messages;
    public class ComponentLayoutView : Cylarel.Chart.LayoutViews.LayoutBaseView
    {
        #region Dispose
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudBorderSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudShadowShift;
        private System.Windows.Forms.ComboBox cbVerticalAlignment;
        private System.Windows.Forms.Label label3;

        #region C'tor and Initialization
        public ComponentLayoutView()
        {
            // Must run first: the combo box bound below does not exist until InitializeComponent
            // creates it.
            InitializeComponent();

            m_ImageList.Add(Images.Layout);
            // Display and value members are set before DataSource, so the list binds with them
            // from its first fill.
            cbVerticalAlignment.DisplayMember = "DisplayText";
            cbVerticalAlignment.ValueMember = "Value";
            cbVerticalAlignment.DataSource = ChartUtilities.ConvertEnumForBinding(
                typeof(Cylarel.Chart.Layouts.ChartVerticalAlignment),
                Strings.ResourceManager);

            // Called last, after the drop-down already has its items and every control has been
            // added.
            SetEvents(this.Controls);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentLayoutView));
            this.label1 = new System.Windows.Forms.Label();
            this.nudBorderSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudShadowShift = new System.Windows.Forms.NumericUpDown();
            this.cbVerticalAlignment = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShadowShift)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudBorderSize
            // 
            resources.ApplyResources(this.nudBorderSize, "nudBorderSize");
            this.nudBorderSize.Name = "nudBorderSize";
            this.nudBorderSize.Tag = "BorderSize";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudShadowShift
            // 
            resources.ApplyResources(this.nudShadowShift, "nudShadowShift");
            this.nudShadowShift.Name = "nudShadowShift";
            this.nudShadowShift.Tag = "ShadowShift";
            // 
            // cbVerticalAlignment
            // 
            this.cbVerticalAlignment.FormattingEnabled = true;
            resources.ApplyResources(this.cbVerticalAlignment, "cbVerticalAlignment");
            this.cbVerticalAlignment.Name = "cbVerticalAlignment";
            this.cbVerticalAlignment.Tag = "ChartVerticalAlignment";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ComponentLayoutView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cbVerticalAlignment);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudShadowShift);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudBorderSize);
            this.Controls.Add(this.label1);
            this.Name = "ComponentLayoutView";
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShadowShift)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public override string ViewName
        {
            get
            {
                // ResourceManager.GetString returns null if the "ComponentLayoutView" key is
                // missing, so callers may get a null title.
                return Strings.ResourceManager.GetString("ComponentLayoutView");
            }
        }
    }
}
