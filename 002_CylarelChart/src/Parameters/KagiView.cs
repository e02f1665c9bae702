/*
 * Edits a Kagi series: thick and thin colors, reversal amount, a percentage flag, line width and
 * whether data points are shown. InitiateView fills the controls from the XML element's
 * attributes. Each change handler writes its value into the Kagi layout element right away, and
 * ApplyChanges saves the controls back into the XML. The context menu holds only Delete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for KagiView.
	/// </summary>
	public class KagiView : Cylarel.Chart.Parameters.ParametersBaseView
	{
		private ContextMenu cmMain;
		private MenuItem miDelete;
		private Label label1;
		private Label label2;
		private ColorView cvThickColor;
		private ColorView cvThinColor;
		private Label label3;
		private CheckBox chkIsPercentage;
		private TextBox txtReversalAmount;
		private NumericUpDown nudLineWidth;
		private Label label12;
		private CheckBox cbShowDataPoints;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public KagiView()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

			// Get the image for visual representation
			System.IO.Stream oFileStream = ResourceLoader.GetFileStream("Kagi.png");
			if (oFileStream != null)
				m_Images.Add(Image.FromStream(oFileStream));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkIsPercentage = new System.Windows.Forms.CheckBox();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.txtReversalAmount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cvThickColor = new ColorView();
			this.cvThinColor = new ColorView();
			this.label3 = new System.Windows.Forms.Label();
			this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.cbShowDataPoints = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// chkIsPercentage
			// 
			this.chkIsPercentage.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkIsPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkIsPercentage.Location = new System.Drawing.Point(176, 120);
			this.chkIsPercentage.Name = "chkIsPercentage";
			this.chkIsPercentage.TabIndex = 2;
			this.chkIsPercentage.Text = "Is Percentage:";
			this.chkIsPercentage.CheckedChanged += new System.EventHandler(this.chkIsPercentage_CheckedChanged);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDelete});
			// 
			// miDelete
			// 
			this.miDelete.Index = 0;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(0, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 20);
			this.label1.TabIndex = 57;
			this.label1.Text = "Reversal Amount";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReversalAmount
			// 
			this.txtReversalAmount.Location = new System.Drawing.Point(104, 120);
			this.txtReversalAmount.Name = "txtReversalAmount";
			this.txtReversalAmount.Size = new System.Drawing.Size(64, 20);
			this.txtReversalAmount.TabIndex = 58;
			this.txtReversalAmount.Text = "";
			this.txtReversalAmount.TextChanged += new System.EventHandler(this.txtReversalAmount_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 64);
			this.label2.TabIndex = 72;
			this.label2.Text = "Thick Color:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cvThickColor
			// 
			this.cvThickColor.AutoScroll = true;
			this.cvThickColor.ColorAttribute = "ThickColor";
			this.cvThickColor.DataChanged = false;
			this.cvThickColor.DefaultColor = System.Drawing.Color.Red;
			this.cvThickColor.DefaultOpaque = 255;
			this.cvThickColor.Location = new System.Drawing.Point(72, 0);
			this.cvThickColor.Name = "cvThickColor";
			this.cvThickColor.Size = new System.Drawing.Size(224, 56);
			this.cvThickColor.TabIndex = 73;
			this.cvThickColor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvThickColor_ValueChanged);
			// 
			// cvThinColor
			// 
			this.cvThinColor.AutoScroll = true;
			this.cvThinColor.ColorAttribute = "ThinColor";
			this.cvThinColor.DataChanged = false;
			this.cvThinColor.DefaultColor = System.Drawing.Color.Blue;
			this.cvThinColor.DefaultOpaque = 255;
			this.cvThinColor.Location = new System.Drawing.Point(72, 56);
			this.cvThinColor.Name = "cvThinColor";
			this.cvThinColor.Size = new System.Drawing.Size(224, 56);
			this.cvThinColor.TabIndex = 75;
			this.cvThinColor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvThinColor_ValueChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(0, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 64);
			this.label3.TabIndex = 74;
			this.label3.Text = "Thin Color:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudLineWidth
			// 
			this.nudLineWidth.Location = new System.Drawing.Point(104, 144);
			this.nudLineWidth.Maximum = new System.Decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
			this.nudLineWidth.Name = "nudLineWidth";
			this.nudLineWidth.Size = new System.Drawing.Size(48, 20);
			this.nudLineWidth.TabIndex = 76;
			this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(0, 144);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 77;
			this.label12.Text = "Line Width:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbShowDataPoints
			// 
			this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowDataPoints.Location = new System.Drawing.Point(152, 144);
			this.cbShowDataPoints.Name = "cbShowDataPoints";
			this.cbShowDataPoints.Size = new System.Drawing.Size(128, 24);
			this.cbShowDataPoints.TabIndex = 78;
			this.cbShowDataPoints.Text = "Show Data Points:";
			this.cbShowDataPoints.CheckedChanged += new System.EventHandler(this.cbShowDataPoints_CheckedChanged);
			// 
			// KagiView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.cbShowDataPoints);
			this.Controls.Add(this.nudLineWidth);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.cvThinColor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cvThickColor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtReversalAmount);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkIsPercentage);
			this.Name = "KagiView";
			this.Size = new System.Drawing.Size(296, 168);
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			// Call base object
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// Init mode
			m_bInitMode = true;
			// A refresh only re-runs the base setup and keeps the user's unapplied control values.
			if (!abFromRefresh)
			{
				// Bind GUI data
				this.txtReversalAmount.Text = ResourceLoader.GetDouble(axElement.GetAttribute("ReversalAmount"), 5).ToString();
				// IsPercentage is checked unless the attribute is exactly "False", so a missing
				// attribute, read as an empty string, turns it on.
				this.chkIsPercentage.Checked = axElement.GetAttribute("IsPercentage") != bool.FalseString;
				// The control's range is 0 to 10, so a stored width above 10 makes this assignment
				// throw.
				this.nudLineWidth.Value = ResourceLoader.GetInteger(axElement.GetAttribute("LineWidth"), 2);
				// ShowDataPoints, in contrast, is checked only for exactly "True"; a missing
				// attribute leaves it unchecked.
				this.cbShowDataPoints.Checked = axElement.GetAttribute("ShowDataPoints") == bool.TrueString;
				this.cvThickColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				this.cvThinColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
			}
			// Finish init mode
			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			// Call base method
            base.ApplyChanges();

			// Set member values
			SetRemoveAttribute(this.mxViewData, "ReversalAmount", this.txtReversalAmount.Text);
			// bool.ToString yields "True" or "False", the same strings InitiateView compares
			// against.
			this.mxViewData.SetAttribute("IsPercentage", this.chkIsPercentage.Checked.ToString());
            // A width of 0 is passed to SetRemoveAttribute as an empty string rather than "0".
            SetRemoveAttribute(this.mxViewData, "LineWidth", this.nudLineWidth.Value != 0 ? this.nudLineWidth.Value.ToString() : "");
            this.mxViewData.SetAttribute("ShowDataPoints", this.cbShowDataPoints.Checked.ToString());
			// Each color view writes its own attribute, ThickColor or ThinColor, as set by its
			// ColorAttribute.
			this.cvThickColor.ApplyChanges();
			this.cvThinColor.ApplyChanges();
		}

		private void miDelete_Click(object sender, EventArgs e)
		{
			DeleteViewNode();
		}

		private void cvThickColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				// Rebuilds the WinForms color as a WPF media color, alpha included.
				layKagi.ThickColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void cvThinColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				layKagi.ThinColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void txtReversalAmount_TextChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				// Passes the fixed 5 that InitiateView also uses as the load default, then narrows
				// the double to float.
				layKagi.ReversalAmount = (float) ResourceLoader.GetDouble(this.txtReversalAmount.Text, 5);
			}
		}

		private void chkIsPercentage_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				layKagi.IsPercentage = this.chkIsPercentage.Checked;
			}
		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				layKagi.LineWidth = (int)this.nudLineWidth.Value;
			}
		}

		private void cbShowDataPoints_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.Kagi layKagi = (Cylarel.Chart.Layouts.Kagi) GetLayoutElement();
			if (layKagi != null)
			{
				layKagi.ShowDataPoints = this.cbShowDataPoints.Checked;
			}
		}
	}
}
