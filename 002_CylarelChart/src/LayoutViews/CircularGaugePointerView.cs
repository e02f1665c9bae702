/*
 * Editor panel for a circular gauge pointer, with a drop-down of pointer types and a numeric
 * width, laid out from the form's resources. The constructor builds the controls and binds the
 * drop-down to a localized list made from the PointerType enum. It then adds the panel's image and
 * passes all controls to SetEvents. The two editing controls carry the Tags Type and Width, set in
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cylarel.Chart;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Resource = Cylarel.Chart.Resources.Messages;
	using Images = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for CircularGaugePointerView.
	/// </summary>
	public class CircularGaugePointerView : LayoutBaseView
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LbType;
        private System.Windows.Forms.Label LbWidth;
        private System.Windows.Forms.ComboBox CbType;
        private System.Windows.Forms.NumericUpDown NudWidth;

		#region Constructor
		public CircularGaugePointerView()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // DisplayMember and ValueMember are set before DataSource, so the list binds with the
            // DisplayText and Value fields of each converted enum entry from the start.
            CbType.DisplayMember = "DisplayText";
            CbType.ValueMember = "Value";
            CbType.DataSource = ChartUtilities.ConvertEnumForBinding(typeof(Cylarel.Chart.Layouts.PointerType), Resource.ResourceManager);           

            m_ImageList.Add(Images.CircularGaugePointer);

            // Add event to controls
            SetEvents(Controls);
		}
		#endregion

        public override string ViewName
        {
            // The caption is looked up by key in the Messages resources, so it follows the current
            // UI culture.
            get { return Resource.ResourceManager.GetString("CircularGaugePointerView"); }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
			base.Dispose( disposing );
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircularGaugePointerView));
			this.LbType = new System.Windows.Forms.Label();
			this.LbWidth = new System.Windows.Forms.Label();
			this.CbType = new System.Windows.Forms.ComboBox();
			this.NudWidth = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.NudWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// LbType
			// 
			this.LbType.AccessibleDescription = null;
			this.LbType.AccessibleName = null;
			resources.ApplyResources(this.LbType, "label1");
			this.LbType.Font = null;
			this.LbType.Name = "label1";
			// 
			// LbWidth
			// 
			this.LbWidth.AccessibleDescription = null;
			this.LbWidth.AccessibleName = null;
			resources.ApplyResources(this.LbWidth, "label2");
			this.LbWidth.Font = null;
			this.LbWidth.Name = "label2";
			// 
			// CbType
			// 
			this.CbType.AccessibleDescription = null;
			this.CbType.AccessibleName = null;
			resources.ApplyResources(this.CbType, "cbType");
			this.CbType.BackgroundImage = null;
			this.CbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbType.Font = null;
			this.CbType.FormattingEnabled = true;
			this.CbType.Name = "cbType";
			this.CbType.Tag = "Type";
			// 
			// NudWidth
			// 
			this.NudWidth.AccessibleDescription = null;
			this.NudWidth.AccessibleName = null;
			resources.ApplyResources(this.NudWidth, "nudWidth");
			this.NudWidth.Font = null;
			this.NudWidth.Name = "nudWidth";
			this.NudWidth.Tag = "Width";
			// 
			// CircularGaugePointerView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.NudWidth);
			this.Controls.Add(this.CbType);
			this.Controls.Add(this.LbWidth);
			this.Controls.Add(this.LbType);
			this.Font = null;
			this.Name = "CircularGaugePointerView";
			((System.ComponentModel.ISupportInitialize)(this.NudWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
