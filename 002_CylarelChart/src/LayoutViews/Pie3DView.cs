/*
 * Defines settings panels for chart layouts, each a LayoutBaseView subclass built from labels and
 * input controls whose Tag holds a name string such as "MaxRadius" or "BoxSize". Every constructor
 * follows the same order: InitializeComponent creates and adds the controls, an icon is appended
 * to m_ImageList, and SetEvents is handed the now-filled Controls collection. ViewName returns a
 * localized caption looked up under the class's own name as key. ScaleAndGridView and ElementView
 * also host nested views, and ScaleAndGridView registers its two in m_dctChildView when view data
 * arrives through InitiateView.
 */
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	using Resources = Cylarel.Chart.Resources.Messages;
	using ResourceImages = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Panel for a 3D pie layout with two spinners tagged "MaxRadius" and "MinAngle".
	/// </summary>
	public class Pie3DView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudMaxRadius;
		private System.Windows.Forms.NumericUpDown nudMinAngle;
		private System.Windows.Forms.Label label2;

		#endregion

		#region Public

		public Pie3DView()
		{
			// SetEvents must follow InitializeComponent, since Controls is still empty until
			// InitializeComponent adds the controls.
			InitializeComponent();
			m_ImageList.Add(ResourceImages.Pie3D);
			SetEvents(Controls);
		}

		/// <summary>
		/// ResourceManager.GetString returns null when the key is absent, so a missing entry yields
		/// a null caption rather than an exception.
		/// </summary>
		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("Pie3DView"); }
		}

		#endregion

		#region Protected

		/// <summary>
		/// The components container is disposed only on explicit disposal, not from a finalizer,
		/// and base cleanup runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private

		/// <summary>
		/// Each decimal is built from {low, mid, high, flags}, where bits 16 to 23 of flags hold
		/// the scale: {5,0,0,65536} is 5 / 10^1 = 0.5 and {1,0,0,65536} is 0.1. The radius spinner
		/// therefore runs from 0.5 to 2 in 0.1 steps, shows two places and starts at 0.5. The angle
		/// spinner keeps the default minimum of 0, tops out at 360 and starts at 1. BeginInit and
		/// EndInit defer checking Value against Minimum and Maximum until all limits are set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pie3DView));
			this.label1 = new System.Windows.Forms.Label();
			this.nudMaxRadius = new System.Windows.Forms.NumericUpDown();
			this.nudMinAngle = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinAngle)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// nudMaxRadius
			// 
			this.nudMaxRadius.AccessibleDescription = null;
			this.nudMaxRadius.AccessibleName = null;
			resources.ApplyResources(this.nudMaxRadius, "nudMaxRadius");
			this.nudMaxRadius.DecimalPlaces = 2;
			this.nudMaxRadius.Font = null;
			this.nudMaxRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nudMaxRadius.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudMaxRadius.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.nudMaxRadius.Name = "nudMaxRadius";
			this.nudMaxRadius.Tag = "MaxRadius";
			this.nudMaxRadius.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			// 
			// nudMinAngle
			// 
			this.nudMinAngle.AccessibleDescription = null;
			this.nudMinAngle.AccessibleName = null;
			resources.ApplyResources(this.nudMinAngle, "nudMinAngle");
			this.nudMinAngle.Font = null;
			this.nudMinAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.nudMinAngle.Name = "nudMinAngle";
			this.nudMinAngle.Tag = "MinAngle";
			this.nudMinAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// Pie3DView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.nudMinAngle);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudMaxRadius);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "Pie3DView";
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinAngle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Panel for a pyramid layout with a single whole-number spinner tagged "MinHeight", starting
	/// at 1.
	/// </summary>
	public class PyramidView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.NumericUpDown nudMinHeight;
		private System.Windows.Forms.Label label1;

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyramidView));
			this.nudMinHeight = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudMinHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// nudMinHeight
			// 
			this.nudMinHeight.AccessibleDescription = null;
			this.nudMinHeight.AccessibleName = null;
			resources.ApplyResources(this.nudMinHeight, "nudMinHeight");
			this.nudMinHeight.Font = null;
			this.nudMinHeight.Name = "nudMinHeight";
			this.nudMinHeight.Tag = "MinHeight";
			this.nudMinHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// PyramidView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.nudMinHeight);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "PyramidView";
			((System.ComponentModel.ISupportInitialize)(this.nudMinHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Public

		public PyramidView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.Pyramid);
			SetEvents(Controls);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("PyramidView"); }
		}

		#endregion
	}

	/// <summary>
	/// Panel for a 3D pyramid layout that pairs the same 0.5 to 2 radius spinner with the
	/// "MinHeight" spinner.
	/// </summary>
	public class Pyramid3DView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudMaxRadius;
		private System.Windows.Forms.NumericUpDown nudMinHeight;
		private System.Windows.Forms.Label label4;

		#endregion

		#region Public

		public Pyramid3DView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.Pyramid3D);
			SetEvents(Controls);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("Pyramid3DView"); }
		}

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pyramid3DView));
			this.label1 = new System.Windows.Forms.Label();
			this.nudMaxRadius = new System.Windows.Forms.NumericUpDown();
			this.nudMinHeight = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// nudMaxRadius
			// 
			this.nudMaxRadius.AccessibleDescription = null;
			this.nudMaxRadius.AccessibleName = null;
			resources.ApplyResources(this.nudMaxRadius, "nudMaxRadius");
			this.nudMaxRadius.DecimalPlaces = 2;
			this.nudMaxRadius.Font = null;
			this.nudMaxRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nudMaxRadius.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudMaxRadius.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.nudMaxRadius.Name = "nudMaxRadius";
			this.nudMaxRadius.Tag = "MaxRadius";
			this.nudMaxRadius.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			// 
			// nudMinHeight
			// 
			this.nudMinHeight.AccessibleDescription = null;
			this.nudMinHeight.AccessibleName = null;
			resources.ApplyResources(this.nudMinHeight, "nudMinHeight");
			this.nudMinHeight.Font = null;
			this.nudMinHeight.Name = "nudMinHeight";
			this.nudMinHeight.Tag = "MinHeight";
			this.nudMinHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// Pyramid3DView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.nudMinHeight);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nudMaxRadius);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "Pyramid3DView";
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Panel for a Renko layout where the box size is typed into a TextBox tagged "BoxSize", so no
	/// numeric range is enforced here as it is for the spinners.
	/// </summary>
	public class RenkoView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtBoxSize;

		#endregion

		#region Public

		public RenkoView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.Renko);
			SetEvents(Controls);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("RenkoView"); }
		}

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenkoView));
			this.label1 = new System.Windows.Forms.Label();
			this.txtBoxSize = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// txtBoxSize
			// 
			this.txtBoxSize.AccessibleDescription = null;
			this.txtBoxSize.AccessibleName = null;
			resources.ApplyResources(this.txtBoxSize, "txtBoxSize");
			this.txtBoxSize.BackgroundImage = null;
			this.txtBoxSize.Font = null;
			this.txtBoxSize.Name = "txtBoxSize";
			this.txtBoxSize.Tag = "BoxSize";
			// 
			// RenkoView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.txtBoxSize);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "RenkoView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	/// <summary>
	/// Panel for a step line layout with a line width spinner and two check boxes tagged
	/// "ShowDataPoints" and "TransparentDataPoints".
	/// </summary>
	public class StepLineView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.CheckBox chkShowDataPoints;
		private System.Windows.Forms.CheckBox chkTransparentDataPoints;

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepLineView));
			this.label1 = new System.Windows.Forms.Label();
			this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
			this.chkShowDataPoints = new System.Windows.Forms.CheckBox();
			this.chkTransparentDataPoints = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// nudLineWidth
			// 
			this.nudLineWidth.AccessibleDescription = null;
			this.nudLineWidth.AccessibleName = null;
			resources.ApplyResources(this.nudLineWidth, "nudLineWidth");
			this.nudLineWidth.Font = null;
			this.nudLineWidth.Name = "nudLineWidth";
			this.nudLineWidth.Tag = "LineWidth";
			// 
			// chkShowDataPoints
			// 
			this.chkShowDataPoints.AccessibleDescription = null;
			this.chkShowDataPoints.AccessibleName = null;
			resources.ApplyResources(this.chkShowDataPoints, "chkShowDataPoints");
			this.chkShowDataPoints.BackgroundImage = null;
			this.chkShowDataPoints.Font = null;
			this.chkShowDataPoints.Name = "chkShowDataPoints";
			this.chkShowDataPoints.Tag = "ShowDataPoints";
			this.chkShowDataPoints.UseVisualStyleBackColor = true;
			// 
			// chkTransparentDataPoints
			// 
			this.chkTransparentDataPoints.AccessibleDescription = null;
			this.chkTransparentDataPoints.AccessibleName = null;
			resources.ApplyResources(this.chkTransparentDataPoints, "chkTransparentDataPoints");
			this.chkTransparentDataPoints.BackgroundImage = null;
			this.chkTransparentDataPoints.Font = null;
			this.chkTransparentDataPoints.Name = "chkTransparentDataPoints";
			this.chkTransparentDataPoints.Tag = "TransparentDataPoints";
			this.chkTransparentDataPoints.UseVisualStyleBackColor = true;
			// 
			// StepLineView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.chkTransparentDataPoints);
			this.Controls.Add(this.chkShowDataPoints);
			this.Controls.Add(this.nudLineWidth);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "StepLineView";
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Public

		public StepLineView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.StepLine);
			SetEvents(Controls);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("StepLineView"); }
		}

		#endregion
   }

	/// <summary>
	/// Panel for axis colour, axis width (capped at 20) and tick length, with two embedded views
	/// tagged "Scale" and "Grid".
	/// </summary>
	public class ScaleAndGridView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private ColorEditor ceAxisColor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudAxisWidth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudTickLength;
		private ScaleView m_ScaleView;
		private GridView m_GridView;

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Private

		/// <summary>
		/// The axis colour editor starts with alpha 0, which makes its initial colour fully
		/// transparent.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleAndGridView));
			this.label1 = new System.Windows.Forms.Label();
			this.ceAxisColor = new Cylarel.Chart.LayoutViews.ColorEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.nudAxisWidth = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudTickLength = new System.Windows.Forms.NumericUpDown();
			this.m_ScaleView = new Cylarel.Chart.LayoutViews.ScaleView();
			this.m_GridView = new Cylarel.Chart.LayoutViews.GridView();
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// ceAxisColor
			// 
			this.ceAxisColor.AccessibleDescription = null;
			this.ceAxisColor.AccessibleName = null;
			resources.ApplyResources(this.ceAxisColor, "ceAxisColor");
			this.ceAxisColor.BackgroundImage = null;
			this.ceAxisColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			this.ceAxisColor.Font = null;
			this.ceAxisColor.Name = "ceAxisColor";
			this.ceAxisColor.Tag = "AxisColor";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// nudAxisWidth
			// 
			this.nudAxisWidth.AccessibleDescription = null;
			this.nudAxisWidth.AccessibleName = null;
			resources.ApplyResources(this.nudAxisWidth, "nudAxisWidth");
			this.nudAxisWidth.Font = null;
			this.nudAxisWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.nudAxisWidth.Name = "nudAxisWidth";
			this.nudAxisWidth.Tag = "AxisWidth";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// nudTickLength
			// 
			this.nudTickLength.AccessibleDescription = null;
			this.nudTickLength.AccessibleName = null;
			resources.ApplyResources(this.nudTickLength, "nudTickLength");
			this.nudTickLength.Font = null;
			this.nudTickLength.Name = "nudTickLength";
			this.nudTickLength.Tag = "TickLength";
			// 
			// m_ScaleView
			// 
			this.m_ScaleView.AccessibleDescription = null;
			this.m_ScaleView.AccessibleName = null;
			resources.ApplyResources(this.m_ScaleView, "m_ScaleView");
			this.m_ScaleView.BackgroundImage = null;
			this.m_ScaleView.Font = null;
			this.m_ScaleView.FormMenuStrip = null;
			this.m_ScaleView.FormToolStrip = null;
			this.m_ScaleView.HelpUrl = null;
			this.m_ScaleView.Name = "m_ScaleView";
			this.m_ScaleView.Tag = "Scale";
			// 
			// m_GridView
			// 
			this.m_GridView.AccessibleDescription = null;
			this.m_GridView.AccessibleName = null;
			resources.ApplyResources(this.m_GridView, "m_GridView");
			this.m_GridView.BackgroundImage = null;
			this.m_GridView.Font = null;
			this.m_GridView.FormMenuStrip = null;
			this.m_GridView.FormToolStrip = null;
			this.m_GridView.HelpUrl = null;
			this.m_GridView.Name = "m_GridView";
			this.m_GridView.Tag = "Grid";
			// 
			// ScaleAndGridView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.m_GridView);
			this.Controls.Add(this.m_ScaleView);
			this.Controls.Add(this.nudTickLength);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudAxisWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ceAxisColor);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "ScaleAndGridView";
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Public

		public ScaleAndGridView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.ScaleAndGrid);
			SetEvents(Controls);
		}

		/// <summary>
		/// Calls the base first and only then reads m_oViewData, casting it to ScaleAndGrid, so any
		/// other data type throws InvalidCastException. Each child layout object becomes the key
		/// for its embedded view: layout.Scale maps to m_ScaleView and layout.Grid maps to
		/// m_GridView.
		/// </summary>
		public override void InitiateView(object oViewData,
			System.Windows.Forms.TreeNode node, bool bIsDataChanged)
		{
			base.InitiateView(oViewData, node, bIsDataChanged);
			Cylarel.Chart.Layouts.ScaleAndGrid layout =
				(Cylarel.Chart.Layouts.ScaleAndGrid)m_oViewData;
			m_dctChildView[layout.Scale] =
				new Cylarel.TreeView.DataViewDef(m_ScaleView);
			m_dctChildView[layout.Grid] =
				new Cylarel.TreeView.DataViewDef(m_GridView);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("ScaleAndGridView"); }
		}
		#endregion
	}

	/// <summary>
	/// Panel for element display options, with check boxes, a gap spinner, an embedded view tagged
	/// "Border" and a combo box tagged "ElementPercentageMode".
	/// </summary>
	public class ElementView : LayoutBaseView
	{
		#region Data Members

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkShowShadow;
		private System.Windows.Forms.CheckBox chkShowValues;
		private System.Windows.Forms.CheckBox chkShowPercentages;
		private BorderView m_BorderView;
		private System.Windows.Forms.NumericUpDown nudGap;
		private System.Windows.Forms.CheckBox chkUseSeriesColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbPercentageMode;

		#endregion

		#region Protected

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementView));
			this.chkShowShadow = new System.Windows.Forms.CheckBox();
			this.chkShowValues = new System.Windows.Forms.CheckBox();
			this.chkShowPercentages = new System.Windows.Forms.CheckBox();
			this.m_BorderView = new Cylarel.Chart.LayoutViews.BorderView();
			this.nudGap = new System.Windows.Forms.NumericUpDown();
			this.chkUseSeriesColor = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbPercentageMode = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.nudGap)).BeginInit();
			this.SuspendLayout();
			// 
			// chkShowShadow
			// 
			this.chkShowShadow.AccessibleDescription = null;
			this.chkShowShadow.AccessibleName = null;
			resources.ApplyResources(this.chkShowShadow, "chkShowShadow");
			this.chkShowShadow.BackgroundImage = null;
			this.chkShowShadow.Font = null;
			this.chkShowShadow.Name = "chkShowShadow";
			this.chkShowShadow.Tag = "ShowShadow";
			this.chkShowShadow.UseVisualStyleBackColor = true;
			// 
			// chkShowValues
			// 
			this.chkShowValues.AccessibleDescription = null;
			this.chkShowValues.AccessibleName = null;
			resources.ApplyResources(this.chkShowValues, "chkShowValues");
			this.chkShowValues.BackgroundImage = null;
			this.chkShowValues.Font = null;
			this.chkShowValues.Name = "chkShowValues";
			this.chkShowValues.Tag = "ShowValues";
			this.chkShowValues.UseVisualStyleBackColor = true;
			// 
			// chkShowPercentages
			// 
			this.chkShowPercentages.AccessibleDescription = null;
			this.chkShowPercentages.AccessibleName = null;
			resources.ApplyResources(this.chkShowPercentages, "chkShowPercentages");
			this.chkShowPercentages.BackgroundImage = null;
			this.chkShowPercentages.Font = null;
			this.chkShowPercentages.Name = "chkShowPercentages";
			this.chkShowPercentages.Tag = "ShowPercentages";
			this.chkShowPercentages.UseVisualStyleBackColor = true;
			// 
			// m_BorderView
			// 
			this.m_BorderView.AccessibleDescription = null;
			this.m_BorderView.AccessibleName = null;
			resources.ApplyResources(this.m_BorderView, "m_BorderView");
			this.m_BorderView.BackgroundImage = null;
			this.m_BorderView.Font = null;
			this.m_BorderView.FormMenuStrip = null;
			this.m_BorderView.FormToolStrip = null;
			this.m_BorderView.HelpUrl = null;
			this.m_BorderView.Name = "m_BorderView";
			this.m_BorderView.Tag = "Border";
			// 
			// nudGap
			// 
			this.nudGap.AccessibleDescription = null;
			this.nudGap.AccessibleName = null;
			resources.ApplyResources(this.nudGap, "nudGap");
			this.nudGap.Font = null;
			this.nudGap.Name = "nudGap";
			this.nudGap.Tag = "Gap";
			// 
			// chkUseSeriesColor
			// 
			this.chkUseSeriesColor.AccessibleDescription = null;
			this.chkUseSeriesColor.AccessibleName = null;
			resources.ApplyResources(this.chkUseSeriesColor, "chkUseSeriesColor");
			this.chkUseSeriesColor.BackgroundImage = null;
			this.chkUseSeriesColor.Font = null;
			this.chkUseSeriesColor.Name = "chkUseSeriesColor";
			this.chkUseSeriesColor.Tag = "UseSeriesColor";
			this.chkUseSeriesColor.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// cbPercentageMode
			// 
			this.cbPercentageMode.AccessibleDescription = null;
			this.cbPercentageMode.AccessibleName = null;
			resources.ApplyResources(this.cbPercentageMode, "cbPercentageMode");
			this.cbPercentageMode.BackgroundImage = null;
			this.cbPercentageMode.Font = null;
			this.cbPercentageMode.FormattingEnabled = true;
			this.cbPercentageMode.Name = "cbPercentageMode";
			this.cbPercentageMode.Tag = "ElementPercentageMode";
			// 
			// ElementView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.cbPercentageMode);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkUseSeriesColor);
			this.Controls.Add(this.nudGap);
			this.Controls.Add(this.m_BorderView);
			this.Controls.Add(this.chkShowPercentages);
			this.Controls.Add(this.chkShowValues);
			this.Controls.Add(this.chkShowShadow);
			this.Font = null;
			this.Name = "ElementView";
			((System.ComponentModel.ISupportInitialize)(this.nudGap)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Public

		public ElementView()
		{
			InitializeComponent();
			m_ImageList.Add(ResourceImages.Element);
			// DisplayMember and ValueMember are set before DataSource so the list binds with them
			// from the start instead of rebinding, and each item is read through its DisplayText
			// and Value properties.
			cbPercentageMode.DisplayMember = "DisplayText";
			cbPercentageMode.ValueMember = "Value";
			cbPercentageMode.DataSource = ChartUtilities.ConvertEnumForBinding(
				typeof(Cylarel.Chart.Layouts.ElementPercentageMode), Resources.ResourceManager);
			SetEvents(Controls);
		}

		public override string ViewName
		{
			get { return Resources.ResourceManager.GetString("ElementView"); }
		}
		#endregion
	}
}
