/*
 * Edits a circular gauge pin point through a radius spinner and an embedded FillView, whose Tag
 * strings are Radius and Fill. InitiateView registers the embedded FillView in m_dctChildView
 * under the pin point's Fill object, so the fill is edited through the control already placed on
 * this view.
 */
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// CircularGaugePinPointView class
    /// </summary>
    public class CircularGaugePinPointView : LayoutBaseView
    {
        #region Initiate

        private System.ComponentModel.IContainer components = null;

        private FillView m_FillView;
        private Label label1;
        private NumericUpDown nudRadius;

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircularGaugePinPointView));
            this.label1 = new System.Windows.Forms.Label();
            this.nudRadius = new System.Windows.Forms.NumericUpDown();
            this.m_FillView = new Cylarel.Chart.LayoutViews.FillView();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudRadius
            // 
            resources.ApplyResources(this.nudRadius, "nudRadius");
            this.nudRadius.Name = "nudRadius";
            this.nudRadius.Tag = "Radius";
            // 
            // m_FillView
            // 
            resources.ApplyResources(this.m_FillView, "m_FillView");
            this.m_FillView.BackgroundImage = null;
            this.m_FillView.FormMenuStrip = null;
            this.m_FillView.FormToolStrip = null;
            this.m_FillView.HelpUrl = null;
            this.m_FillView.Name = "m_FillView";
            this.m_FillView.Tag = "Fill";
            // 
            // CircularGaugePinPointView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_FillView);
            this.Controls.Add(this.nudRadius);
            this.Controls.Add(this.label1);
            this.Name = "CircularGaugePinPointView";
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// constructor
        /// </summary>
        public CircularGaugePinPointView()
        {
            // SetEvents gets Controls only after InitializeComponent has added the label, spinner
            // and FillView.
            InitializeComponent();
            m_ImageList.Add(Images.CircularGaugePinPoint);
            SetEvents(Controls);
        }

        #endregion
        #region Members
        /// <summary>
        /// initiate view
        /// </summary>
        /// <param name="objViewData"></param>
        /// <param name="oTreeNode"></param>
        /// <param name="blnDeleteView"></param>
        public override void InitiateView(object objViewData, TreeNode oTreeNode,
            bool blnDeleteView)
        {
            // The base call comes first, and m_oViewData is read only after it. The cast assumes
            // the data is a CircularGaugePinPoint or null.
            base.InitiateView(objViewData, oTreeNode, blnDeleteView);
            Layouts.CircularGaugePinPoint objPinPoint =
                (Layouts.CircularGaugePinPoint)m_oViewData;
            if (objPinPoint != null)
            {
                // A missing Fill adds nothing, so the embedded FillView gets no entry in
                // m_dctChildView.
                if (objPinPoint.Fill != null)
                {
                    m_dctChildView[objPinPoint.Fill] = new Cylarel.TreeView.DataViewDef(m_FillView);
                }
            }
        }

        #endregion
        #region Properties
        public override string ViewName
        {
            get
            {
                return Strings.CircularGaugePinPointView;
            }
        }

        #endregion
    }
}
