/*
 * A LayoutBaseView panel for 3D rendering parameters, split into an anti-aliasing group and an
 * appearance group. The constructor binds the shape combo box to a list built from
 * ElementShapeType, with display text taken from resources. ShowView runs the base first, then
 * calls both change handlers directly so the dependent controls match the loaded values. Jitter
 * level is enabled only while jitter is checked. Polyhedron edges are enabled only for
 * ElementShapeType.Polyhedron, and only outside init mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cylarel.Chart.TreeView;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using ChartText = Cylarel.Chart.Resources.Messages;
	using IconRes = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for Parameters3DView.
	/// </summary>
	public class Parameters3DView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbAntiAliasing;
		private System.Windows.Forms.CheckBox chkJitterEnabled;
		/// <summary>
		/// A fixed drop-down list of seven entries read from resources, tagged "JitterLevel".
		/// </summary>
		private System.Windows.Forms.ComboBox cbJitterLevel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gbAppearance;
		/// <summary>
		/// Ranges from 0.01 to 3 in steps of 0.1 with two decimals, and starts at 0.01.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDepth;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Ranges from 0.001 to 1 in steps of 0.01, and starts at 0.01.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDistance;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Ranges from 0.001 to 1 in steps of 0.01, and starts at 0.001.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudTextExtrusion;
		private System.Windows.Forms.CheckBox chkClustered;
		private System.Windows.Forms.ComboBox cbShapeType;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Has a minimum and start value of 3; no Maximum is set, so the default of 100 applies.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudPolyhedronEdges;
		private System.Windows.Forms.Label label6;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public Parameters3DView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.cbShapeType.DisplayMember = "DisplayText";
			this.cbShapeType.ValueMember = "Value";
			// DisplayMember and ValueMember are set before DataSource, so the items bind with
			// those members. SelectedValue then holds the enum value that
			// cbShapeType_SelectedIndexChanged casts.
			this.cbShapeType.DataSource = ChartUtilities.ConvertEnumForBinding(typeof(ElementShapeType) , ChartText.ResourceManager);

			m_ImageList.Add(IconRes.Parameters3D);

			// ----- Set Standard Events -----
			this.SetEvents(this.Controls);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameters3DView));
			this.gbAntiAliasing = new System.Windows.Forms.GroupBox();
			this.cbJitterLevel = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkJitterEnabled = new System.Windows.Forms.CheckBox();
			this.gbAppearance = new System.Windows.Forms.GroupBox();
			this.nudPolyhedronEdges = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.cbShapeType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chkClustered = new System.Windows.Forms.CheckBox();
			this.nudTextExtrusion = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nudDistance = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudDepth = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.gbAntiAliasing.SuspendLayout();
			this.gbAppearance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPolyhedronEdges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTextExtrusion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDepth)).BeginInit();
			this.SuspendLayout();

			this.gbAntiAliasing.AccessibleDescription = null;
			this.gbAntiAliasing.AccessibleName = null;
			resources.ApplyResources(this.gbAntiAliasing, "gbAntiAliasing");
			this.gbAntiAliasing.BackgroundImage = null;
			this.gbAntiAliasing.Controls.Add(this.cbJitterLevel);
			this.gbAntiAliasing.Controls.Add(this.label1);
			this.gbAntiAliasing.Controls.Add(this.chkJitterEnabled);
			this.gbAntiAliasing.Font = null;
			this.gbAntiAliasing.Name = "gbAntiAliasing";
			this.gbAntiAliasing.TabStop = false;

			this.cbJitterLevel.AccessibleDescription = null;
			this.cbJitterLevel.AccessibleName = null;
			resources.ApplyResources(this.cbJitterLevel, "cbJitterLevel");
			this.cbJitterLevel.BackgroundImage = null;
			this.cbJitterLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbJitterLevel.Font = null;
			this.cbJitterLevel.FormattingEnabled = true;
			this.cbJitterLevel.Items.AddRange(new object[] {
														   resources.GetString("cbJitterLevel.Items"),
														   resources.GetString("cbJitterLevel.Items1"),
														   resources.GetString("cbJitterLevel.Items2"),
														   resources.GetString("cbJitterLevel.Items3"),
														   resources.GetString("cbJitterLevel.Items4"),
														   resources.GetString("cbJitterLevel.Items5"),
														   resources.GetString("cbJitterLevel.Items6")});
			this.cbJitterLevel.Name = "cbJitterLevel";
			this.cbJitterLevel.Tag = "JitterLevel";

			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";

			this.chkJitterEnabled.AccessibleDescription = null;
			this.chkJitterEnabled.AccessibleName = null;
			resources.ApplyResources(this.chkJitterEnabled, "chkJitterEnabled");
			this.chkJitterEnabled.BackgroundImage = null;
			this.chkJitterEnabled.Font = null;
			this.chkJitterEnabled.Name = "chkJitterEnabled";
			this.chkJitterEnabled.Tag = "JitterEnabled";
			this.chkJitterEnabled.UseVisualStyleBackColor = true;
			this.chkJitterEnabled.CheckedChanged += new System.EventHandler(this.chkJitterEnabled_CheckedChanged);

			this.gbAppearance.AccessibleDescription = null;
			this.gbAppearance.AccessibleName = null;
			resources.ApplyResources(this.gbAppearance, "gbAppearance");
			this.gbAppearance.BackgroundImage = null;
			this.gbAppearance.Controls.Add(this.nudPolyhedronEdges);
			this.gbAppearance.Controls.Add(this.label6);
			this.gbAppearance.Controls.Add(this.cbShapeType);
			this.gbAppearance.Controls.Add(this.label5);
			this.gbAppearance.Controls.Add(this.chkClustered);
			this.gbAppearance.Controls.Add(this.nudTextExtrusion);
			this.gbAppearance.Controls.Add(this.label4);
			this.gbAppearance.Controls.Add(this.nudDistance);
			this.gbAppearance.Controls.Add(this.label3);
			this.gbAppearance.Controls.Add(this.nudDepth);
			this.gbAppearance.Controls.Add(this.label2);
			this.gbAppearance.Font = null;
			this.gbAppearance.Name = "gbAppearance";
			this.gbAppearance.TabStop = false;

			this.nudPolyhedronEdges.AccessibleDescription = null;
			this.nudPolyhedronEdges.AccessibleName = null;
			resources.ApplyResources(this.nudPolyhedronEdges, "nudPolyhedronEdges");
			this.nudPolyhedronEdges.Font = null;
			this.nudPolyhedronEdges.Minimum = new decimal(new int[] {
																		3,
																		0,
																		0,
																		0});
			this.nudPolyhedronEdges.Name = "nudPolyhedronEdges";
			this.nudPolyhedronEdges.Tag = "PolyhedronEdges";
			this.nudPolyhedronEdges.Value = new decimal(new int[] {
																	  3,
																	  0,
																	  0,
																	  0});

			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";

			this.cbShapeType.AccessibleDescription = null;
			this.cbShapeType.AccessibleName = null;
			resources.ApplyResources(this.cbShapeType, "cbShapeType");
			this.cbShapeType.BackgroundImage = null;
			this.cbShapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShapeType.Font = null;
			this.cbShapeType.FormattingEnabled = true;
			this.cbShapeType.Name = "cbShapeType";
			this.cbShapeType.Tag = "ShapeType";
			this.cbShapeType.SelectedIndexChanged += new System.EventHandler(this.cbShapeType_SelectedIndexChanged);

			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";

			this.chkClustered.AccessibleDescription = null;
			this.chkClustered.AccessibleName = null;
			resources.ApplyResources(this.chkClustered, "chkClustered");
			this.chkClustered.BackgroundImage = null;
			this.chkClustered.Font = null;
			this.chkClustered.Name = "chkClustered";
			this.chkClustered.Tag = "Clustered";
			this.chkClustered.UseVisualStyleBackColor = true;

			this.nudTextExtrusion.AccessibleDescription = null;
			this.nudTextExtrusion.AccessibleName = null;
			resources.ApplyResources(this.nudTextExtrusion, "nudTextExtrusion");
			this.nudTextExtrusion.DecimalPlaces = 3;
			this.nudTextExtrusion.Font = null;
			this.nudTextExtrusion.Increment = new decimal(new int[] {
																			1,
																			0,
																			0,
																			131072});
			this.nudTextExtrusion.Maximum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.nudTextExtrusion.Minimum = new decimal(new int[] {
																		1,
																		0,
																		0,
																		196608});
			this.nudTextExtrusion.Name = "nudTextExtrusion";
			this.nudTextExtrusion.Tag = "TextExtrusion";
			this.nudTextExtrusion.Value = new decimal(new int[] {
																	1,
																	0,
																	0,
																	196608});

			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";

			this.nudDistance.AccessibleDescription = null;
			this.nudDistance.AccessibleName = null;
			resources.ApplyResources(this.nudDistance, "nudDistance");
			this.nudDistance.DecimalPlaces = 3;
			this.nudDistance.Font = null;
			this.nudDistance.Increment = new decimal(new int[] {
																   1,
																   0,
																   0,
																   131072});
			this.nudDistance.Maximum = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.nudDistance.Minimum = new decimal(new int[] {
																 1,
																 0,
																 0,
																 196608});
			this.nudDistance.Name = "nudDistance";
			this.nudDistance.Tag = "Distance";
			this.nudDistance.Value = new decimal(new int[] {
															   1,
															   0,
															   0,
															   131072});

			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";

			this.nudDepth.AccessibleDescription = null;
			this.nudDepth.AccessibleName = null;
			resources.ApplyResources(this.nudDepth, "nudDepth");
			this.nudDepth.DecimalPlaces = 2;
			this.nudDepth.Font = null;
			this.nudDepth.Increment = new decimal(new int[] {
																1,
																0,
																0,
																65536});
			this.nudDepth.Maximum = new decimal(new int[] {
															  3,
															  0,
															  0,
															  0});
			this.nudDepth.Minimum = new decimal(new int[] {
															  1,
															  0,
															  0,
															  131072});
			this.nudDepth.Name = "nudDepth";
			this.nudDepth.Tag = "Depth";
			this.nudDepth.Value = new decimal(new int[] {
															1,
															0,
															0,
															131072});

			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.gbAppearance);
			this.Controls.Add(this.gbAntiAliasing);
			this.Font = null;
			this.Name = "Parameters3DView";
			this.gbAntiAliasing.ResumeLayout(false);
			this.gbAntiAliasing.PerformLayout();
			this.gbAppearance.ResumeLayout(false);
			this.gbAppearance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPolyhedronEdges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTextExtrusion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDepth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void ShowView(Object oData , TreeNode tn , bool bDesignMode)
		{
			base.ShowView (oData , tn , bDesignMode);

			// Both handlers ignore their arguments, so null EventArgs are enough here.
			this.chkJitterEnabled_CheckedChanged(this.chkJitterEnabled , null);
			this.cbShapeType_SelectedIndexChanged(this.cbShapeType , null);
		}

		public override string ViewName
		{
			get
			{
				return ChartText.ResourceManager.GetString("Parameters3DView");
			}
		}

		private void chkJitterEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// For example, an unchecked box disables the level list but keeps its selection.
			this.cbJitterLevel.Enabled = this.chkJitterEnabled.Checked;
		}

		private void cbShapeType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// In init mode, or with nothing selected, the edges control keeps its current Enabled
			// state.
			if (!m_bInitMode && this.cbShapeType.SelectedValue != null)
			{
				// The cast throws if the bound value is not a boxed ElementShapeType.
				ElementShapeType eShapeType = (ElementShapeType)this.cbShapeType.SelectedValue;
				this.nudPolyhedronEdges.Enabled = (eShapeType == ElementShapeType.Polyhedron);
			}
		}
	}
}
