/*
 * Builds the editing panel for a chart legend. It holds a placement drop-down, row and column
 * spinners, a format text box, and nested style and location views. The constructor first creates
 * and lays out every control from the form's resources. It then binds the placement list, adds the
 * legend image to m_ImageList and finally passes the full control collection to SetEvents.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    using Label = System.Windows.Forms.Label;
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    public class LegendView : LayoutBaseView
    {
        // Fields
        private IContainer components;
        private Label label1;
        private ComboBox cbPlacement;
        private StyleView m_StyleView;
        private LocationView m_oLocationView;
        private Label label2;
        private NumericUpDown nudRows;
        private Label label3;
        private NumericUpDown nudColumns;
        private Label label4;
        private TextBox txtFormat;

        // Methods
        public LegendView()
        {
            this.InitializeComponent();
            this.cbPlacement.DisplayMember = "DisplayText";
            this.cbPlacement.ValueMember = "Value";
            // Each item exposes DisplayText for the shown text and Value for the selection, the
            // two member names set just above. The shown text comes from the message resources for
            // each LegendPlacement value.
            this.cbPlacement.DataSource = ChartUtilities.ConvertEnumForBinding(typeof(LegendPlacement), Strings.ResourceManager);
            this.m_ImageList.Add(Images.LegendLocation);
            // Called last so that SetEvents receives every control InitializeComponent added,
            // including both nested views.
            this.SetEvents(this.Controls);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LegendView));
            this.label1 = new System.Windows.Forms.Label();
            this.cbPlacement = new System.Windows.Forms.ComboBox();
            this.m_StyleView = new Cylarel.Chart.LayoutViews.StyleView();
            this.m_oLocationView = new Cylarel.Chart.LayoutViews.LocationView();
            this.label2 = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudColumns = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFormat = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbPlacement
            // 
            resources.ApplyResources(this.cbPlacement, "cbPlacement");
            this.cbPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlacement.FormattingEnabled = true;
            this.cbPlacement.Name = "cbPlacement";
            this.cbPlacement.Tag = "Placement";
            // 
            // m_StyleView
            // 
            resources.ApplyResources(this.m_StyleView, "m_StyleView");
            this.m_StyleView.FormMenuStrip = null;
            this.m_StyleView.FormToolStrip = null;
            this.m_StyleView.HelpUrl = null;
            this.m_StyleView.Name = "m_StyleView";
            this.m_StyleView.Tag = "Style";
            // 
            // m_oLocationView
            // 
            resources.ApplyResources(this.m_oLocationView, "m_oLocationView");
            this.m_oLocationView.FormMenuStrip = null;
            this.m_oLocationView.FormToolStrip = null;
            this.m_oLocationView.HelpUrl = null;
            this.m_oLocationView.Name = "m_oLocationView";
            this.m_oLocationView.Tag = "Location";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudRows
            // 
            resources.ApplyResources(this.nudRows, "nudRows");
            this.nudRows.Name = "nudRows";
            this.nudRows.Tag = "Rows";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // nudColumns
            // 
            resources.ApplyResources(this.nudColumns, "nudColumns");
            this.nudColumns.Name = "nudColumns";
            this.nudColumns.Tag = "Columns";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtFormat
            // 
            resources.ApplyResources(this.txtFormat, "txtFormat");
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.Tag = "Format";
            // 
            // LegendView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtFormat);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudColumns);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudRows);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_oLocationView);
            this.Controls.Add(this.m_StyleView);
            this.Controls.Add(this.cbPlacement);
            this.Controls.Add(this.label1);
            this.Name = "LegendView";
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Properties
        public override string ViewName
        {
            get
            {
                return Strings.ResourceManager.GetString("LegendView");
            }
        }
    }
}
