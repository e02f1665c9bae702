/*
 * Edits the display settings of the chart's Layout/Element node. InitiateView finds that node in
 * m_xmlChart, appending an empty one if it is absent. It copies the node's border, shadow, value,
 * percentage and rounding attributes into the controls while m_bInitMode is set. Every control's
 * change event goes to one handler, which writes all the control values back into the node and
 * then reports the change through ValueChanged. InitiateView has to run before any edit, because
 * the handler relies on m_xElement.
 */
namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleElement.
	/// </summary>
	public class CodeSampleElement : Cylarel.Chart.Demo.Views.CodeSampleBase
	{
		private System.Windows.Forms.Label label11;
		private Cylarel.Chart.Parameters.ColorView cvBorderColor;
		private System.Windows.Forms.NumericUpDown nudElementBorderWidth;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox cbElementShadow;
		private System.Windows.Forms.CheckBox cbShowElementValue;
		private System.Windows.Forms.CheckBox cbShowElementPercentages;
		private System.Windows.Forms.TextBox txtRoundPercentTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRoundValueTo;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The Layout/Element node being edited. InitiateView sets it, and
		/// cvBorderColor_UpdateChart writes to it.
		/// </summary>
		private System.Xml.XmlElement m_xElement = null;

		public CodeSampleElement()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			//add image
			System.IO.Stream oImage = ResourceLoader.GetFileStream("Element.png");
			if (oImage != null)
				m_ImageList.Add((System.Drawing.Bitmap)System.Drawing.Image.FromStream(oImage));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label11 = new System.Windows.Forms.Label();
			this.cvBorderColor = new Cylarel.Chart.Parameters.ColorView();
			this.nudElementBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.cbElementShadow = new System.Windows.Forms.CheckBox();
			this.cbShowElementValue = new System.Windows.Forms.CheckBox();
			this.cbShowElementPercentages = new System.Windows.Forms.CheckBox();
			this.txtRoundPercentTo = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRoundValueTo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudElementBorderWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.txtRoundValueTo);
			this.pnlParameters.Controls.Add(this.label2);
			this.pnlParameters.Controls.Add(this.txtRoundPercentTo);
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.cbShowElementPercentages);
			this.pnlParameters.Controls.Add(this.cbShowElementValue);
			this.pnlParameters.Controls.Add(this.cbElementShadow);
			this.pnlParameters.Controls.Add(this.nudElementBorderWidth);
			this.pnlParameters.Controls.Add(this.label10);
			this.pnlParameters.Controls.Add(this.cvBorderColor);
			this.pnlParameters.Controls.Add(this.label11);
			this.pnlParameters.Name = "pnlParameters";
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label11.Location = new System.Drawing.Point(8, 8);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(80, 20);
			this.label11.TabIndex = 26;
			this.label11.Text = "Border Color:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cvBorderColor
			// 
			this.cvBorderColor.AutoScroll = true;
			this.cvBorderColor.ColorAttribute = "Color";
			this.cvBorderColor.Location = new System.Drawing.Point(0, 32);
			this.cvBorderColor.Name = "cvBorderColor";
			this.cvBorderColor.Size = new System.Drawing.Size(224, 56);
			this.cvBorderColor.TabIndex = 27;
			this.cvBorderColor.UpdateChart += new Cylarel.Chart.Parameters.UpdateChartDelegate(this.cvBorderColor_UpdateChart);
			// 
			// nudElementBorderWidth
			// 
			this.nudElementBorderWidth.Location = new System.Drawing.Point(88, 96);
			this.nudElementBorderWidth.Maximum = new System.Decimal(new int[] {
																				  10,
																				  0,
																				  0,
																				  0});
			this.nudElementBorderWidth.Name = "nudElementBorderWidth";
			this.nudElementBorderWidth.Size = new System.Drawing.Size(80, 20);
			this.nudElementBorderWidth.TabIndex = 28;
			this.nudElementBorderWidth.Value = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			this.nudElementBorderWidth.ValueChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			this.nudElementBorderWidth.Leave += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label10.Location = new System.Drawing.Point(8, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 20);
			this.label10.TabIndex = 29;
			this.label10.Text = "Border Width:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbElementShadow
			// 
			this.cbElementShadow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbElementShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbElementShadow.Location = new System.Drawing.Point(8, 120);
			this.cbElementShadow.Name = "cbElementShadow";
			this.cbElementShadow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbElementShadow.TabIndex = 30;
			this.cbElementShadow.Text = "Show Shadow:";
			this.cbElementShadow.CheckedChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// cbShowElementValue
			// 
			this.cbShowElementValue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowElementValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowElementValue.Location = new System.Drawing.Point(128, 120);
			this.cbShowElementValue.Name = "cbShowElementValue";
			this.cbShowElementValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbShowElementValue.Size = new System.Drawing.Size(96, 24);
			this.cbShowElementValue.TabIndex = 31;
			this.cbShowElementValue.Text = "Show Value:";
			this.cbShowElementValue.CheckedChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// cbShowElementPercentages
			// 
			this.cbShowElementPercentages.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowElementPercentages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowElementPercentages.Location = new System.Drawing.Point(8, 144);
			this.cbShowElementPercentages.Name = "cbShowElementPercentages";
			this.cbShowElementPercentages.Size = new System.Drawing.Size(128, 24);
			this.cbShowElementPercentages.TabIndex = 32;
			this.cbShowElementPercentages.Text = "Show Percentages:";
			this.cbShowElementPercentages.CheckedChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// txtRoundPercentTo
			// 
			this.txtRoundPercentTo.Location = new System.Drawing.Point(120, 168);
			this.txtRoundPercentTo.Name = "txtRoundPercentTo";
			this.txtRoundPercentTo.Size = new System.Drawing.Size(104, 20);
			this.txtRoundPercentTo.TabIndex = 34;
			this.txtRoundPercentTo.Text = "";
			this.txtRoundPercentTo.TextChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 168);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 20);
			this.label1.TabIndex = 33;
			this.label1.Text = "Round Percent To:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRoundValueTo
			// 
			this.txtRoundValueTo.Location = new System.Drawing.Point(120, 192);
			this.txtRoundValueTo.Name = "txtRoundValueTo";
			this.txtRoundValueTo.Size = new System.Drawing.Size(104, 20);
			this.txtRoundValueTo.TabIndex = 36;
			this.txtRoundValueTo.Text = "";
			this.txtRoundValueTo.TextChanged += new System.EventHandler(this.cvBorderColor_UpdateChart);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 35;
			this.label2.Text = "Round Value To:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleElement
			// 
			this.Name = "CodeSampleElement";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudElementBorderWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			// Setting Value, Checked and Text below raises the change events wired to the update
			// handler, and this flag makes that handler skip them.
			this.m_bInitMode = true;

			System.Xml.XmlElement oLayout = (System.Xml.XmlElement)this.m_xmlChart.SelectSingleNode("//Layout");
			
			this.m_xElement = (System.Xml.XmlElement)oLayout.SelectSingleNode("Element");			
			//if element is not found, create it with default attributes
			if (this.m_xElement == null)
				this.m_xElement = (System.Xml.XmlElement)oLayout.AppendChild(this.m_xmlChart.CreateElement("Element"));
			
			this.cvBorderColor.InitiateView((System.Xml.XmlElement)this.m_xElement.SelectSingleNode("Border/BrushDescription/GradientStop"), null, false);
			// Value must fall within the 0 to 10 range set in InitializeComponent.
			this.nudElementBorderWidth.Value = ResourceLoader.GetInteger(((System.Xml.XmlElement)this.m_xElement.SelectSingleNode("Border")).GetAttribute("Width"), 0);
			// Only the exact text "True", as bool.ToString writes it, checks a box; a missing
			// attribute or any other spelling leaves it unchecked.
			this.cbElementShadow.Checked = (this.m_xElement.GetAttribute("ShowShadow") == true.ToString());
			this.cbShowElementValue.Checked = (this.m_xElement.GetAttribute("ShowValues") == true.ToString());
			this.cbShowElementPercentages.Checked = (this.m_xElement.GetAttribute("ShowPercentages") == true.ToString());
			this.txtRoundPercentTo.Text = ResourceLoader.GetDouble(this.m_xElement.GetAttribute("RoundPercentTo"), 0.1).ToString();
			this.txtRoundValueTo.Text = ResourceLoader.GetDouble(this.m_xElement.GetAttribute("RoundValueTo"), 0.1).ToString();

			this.m_bInitMode = false;
		}

		/// <summary>
		/// Handles every control at once: whichever control changed, all attributes are rewritten
		/// from the current control values. The text boxes call it on each TextChanged, so every
		/// keystroke writes through to the node.
		/// </summary>
		private void cvBorderColor_UpdateChart(object sender, System.EventArgs e)
		{
			if (!this.m_bInitMode)
			{
				this.cvBorderColor.ApplyChanges();
				((System.Xml.XmlElement)this.m_xElement.SelectSingleNode("Border")).SetAttribute("Width", this.nudElementBorderWidth.Value.ToString());
				this.m_xElement.SetAttribute("ShowShadow", this.cbElementShadow.Checked.ToString());
				this.m_xElement.SetAttribute("ShowValues", this.cbShowElementValue.Checked.ToString());
				this.m_xElement.SetAttribute("ShowPercentages", this.cbShowElementPercentages.Checked.ToString());
				// The typed text goes through GetDouble with 0.1 as its default argument, and the
				// number it returns, not the raw text, is stored.
				this.m_xElement.SetAttribute("RoundPercentTo", ResourceLoader.GetDouble(this.txtRoundPercentTo.Text, 0.1).ToString());
				this.m_xElement.SetAttribute("RoundValueTo", ResourceLoader.GetDouble(this.txtRoundValueTo.Text, 0.1).ToString());
				
				// Raised only after every attribute is written, so the change it reports covers
				// the whole update.
				this.ValueChanged(this.cvBorderColor, null);
			}
		}
	}
}
