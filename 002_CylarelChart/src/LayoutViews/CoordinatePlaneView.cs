/*
 * A LayoutBaseView panel that edits a color and three decimal sizes for a coordinate plane. Each
 * editing control carries a Tag string ("Color", "BaseWidth", "BaseHeight", "BoxHeight"). The
 * constructor first builds the controls, then adds the panel icon, and last calls SetEvents over
 * the child controls.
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
	/// Summary description for CoordinatePlaneView.
	/// </summary>
	public class CoordinatePlaneView : LayoutBaseView
	{
		/// <summary>
		/// Stays null here, because InitializeComponent creates no container, so the null check in
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private ColorEditor ceColor;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Accepts one decimal place in steps of 0.1, with a minimum of 0.1 and a start value of
		/// 0.1; no Maximum is set, so the NumericUpDown default of 100 applies.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudBaseWidth;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudBaseHeight;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Accepts three decimal places from 0.001 to 1 in steps of 0.01, and starts at 0.01.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudBoxHeight;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public CoordinatePlaneView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the icon is added once the controls exist.
			m_ImageList.Add(IconRes.CoordinatePlane);

			// ----- Set Standard Events -----
			this.SetEvents(this.Controls);
		}
		#endregion

		public override string ViewName
		{
			get
			{
				// GetString uses the current UI culture, so the name follows the user's language.
				return ChartText.ResourceManager.GetString("CoordinatePlaneView");
			}
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinatePlaneView));
			this.label1 = new System.Windows.Forms.Label();
			this.ceColor = new ColorEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.nudBaseWidth = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudBaseHeight = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nudBoxHeight = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nudBaseWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBaseHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBoxHeight)).BeginInit();
			this.SuspendLayout();

			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";

			this.ceColor.AccessibleDescription = null;
			this.ceColor.AccessibleName = null;
			resources.ApplyResources(this.ceColor, "ceColor");
			this.ceColor.BackgroundImage = null;
			this.ceColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.ceColor.Font = null;
			this.ceColor.Name = "ceColor";
			this.ceColor.Tag = "Color";

			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";

			this.nudBaseWidth.AccessibleDescription = null;
			this.nudBaseWidth.AccessibleName = null;
			resources.ApplyResources(this.nudBaseWidth, "nudBaseWidth");
			this.nudBaseWidth.DecimalPlaces = 1;
			this.nudBaseWidth.Font = null;
			this.nudBaseWidth.Increment = new decimal(new int[] {
																	1,
																	0,
																	0,
																	65536});
			this.nudBaseWidth.Minimum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  65536});
			this.nudBaseWidth.Name = "nudBaseWidth";
			this.nudBaseWidth.Tag = "BaseWidth";
			this.nudBaseWidth.Value = new decimal(new int[] {
																1,
																0,
																0,
																65536});

			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";

			this.nudBaseHeight.AccessibleDescription = null;
			this.nudBaseHeight.AccessibleName = null;
			resources.ApplyResources(this.nudBaseHeight, "nudBaseHeight");
			this.nudBaseHeight.DecimalPlaces = 1;
			this.nudBaseHeight.Font = null;
			this.nudBaseHeight.Increment = new decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 65536});
			this.nudBaseHeight.Minimum = new decimal(new int[] {
																   1,
																   0,
																   0,
																   65536});
			this.nudBaseHeight.Name = "nudBaseHeight";
			this.nudBaseHeight.Tag = "BaseHeight";
			this.nudBaseHeight.Value = new decimal(new int[] {
																 1,
																 0,
																 0,
																 65536});

			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";

			this.nudBoxHeight.AccessibleDescription = null;
			this.nudBoxHeight.AccessibleName = null;
			resources.ApplyResources(this.nudBoxHeight, "nudBoxHeight");
			this.nudBoxHeight.DecimalPlaces = 3;
			this.nudBoxHeight.Font = null;
			this.nudBoxHeight.Increment = new decimal(new int[] {
																	1,
																	0,
																	0,
																	131072});
			this.nudBoxHeight.Maximum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.nudBoxHeight.Minimum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  196608});
			this.nudBoxHeight.Name = "nudBoxHeight";
			this.nudBoxHeight.Tag = "BoxHeight";
			this.nudBoxHeight.Value = new decimal(new int[] {
																1,
																0,
																0,
																131072});

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.nudBoxHeight);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nudBaseHeight);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudBaseWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ceColor);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "CoordinatePlaneView";
			((System.ComponentModel.ISupportInitialize)(this.nudBaseWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBaseHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBoxHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
