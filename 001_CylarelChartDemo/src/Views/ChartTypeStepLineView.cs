using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// The view shows the parameters for step line type chart.
	/// All the parameters in the view are visual, that means 
	/// that each change in the parameters is shown instantly in 
	/// the chart control (line width, data points and colors).
	/// </summary>
	public class ChartTypeStepLineView : ChartTypeBaseView
	{
		private System.Windows.Forms.ComboBox cbColors;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox cbShowDataPoints;
		private System.Xml.XmlElement m_xAreaParams;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initialize a new instance of the ChartTypeStepLineView class.
		/// </summary>
		public ChartTypeStepLineView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbColors = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.cbShowDataPoints = new System.Windows.Forms.CheckBox();
			this.pnlParamters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlParamters
			// 
			this.pnlParamters.Controls.Add(this.cbColors);
			this.pnlParamters.Controls.Add(this.label2);
			this.pnlParamters.Controls.Add(this.nudLineWidth);
			this.pnlParamters.Controls.Add(this.label12);
			this.pnlParamters.Controls.Add(this.cbShowDataPoints);
			this.pnlParamters.Name = "pnlParamters";
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// cbColors
			// 
			this.cbColors.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbColors.Location = new System.Drawing.Point(352, 16);
			this.cbColors.Name = "cbColors";
			this.cbColors.Size = new System.Drawing.Size(152, 21);
			this.cbColors.TabIndex = 70;
			this.cbColors.SelectedIndexChanged += new System.EventHandler(this.cbColors_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(272, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 69;
			this.label2.Text = "Color theme:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudLineWidth
			// 
			this.nudLineWidth.Location = new System.Drawing.Point(88, 16);
			this.nudLineWidth.Maximum = new System.Decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
			this.nudLineWidth.Name = "nudLineWidth";
			this.nudLineWidth.Size = new System.Drawing.Size(40, 20);
			this.nudLineWidth.TabIndex = 66;
			this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 68;
			this.label12.Text = "Line Width:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbShowDataPoints
			// 
			this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowDataPoints.Location = new System.Drawing.Point(136, 16);
			this.cbShowDataPoints.Name = "cbShowDataPoints";
			this.cbShowDataPoints.Size = new System.Drawing.Size(128, 20);
			this.cbShowDataPoints.TabIndex = 67;
			this.cbShowDataPoints.Text = "Show Data Points:";
			this.cbShowDataPoints.CheckedChanged += new System.EventHandler(this.cbShowDataPoints_CheckedChanged);
			// 
			// ChartTypeStepLineView
			// 
			this.Name = "ChartTypeStepLineView";
			this.pnlParamters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initiate the view to the current chart values.
		/// Will be called only once - when the demo loaded.
		/// </summary>
		/// <param name="axElement">The view configuration element.</param>
		/// <param name="aoTreeNode">The selected node.</param>
		/// <param name="abFromRefresh">True if the view initiated by Refresh.</param>
		public override void InitiateView(System.Xml.XmlElement axElement, 
			System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			// Assigning the controls below raises their change handlers, which write the attribute
			// back and call ValueChanged. This flag lets those calls be told apart from user
			// edits.
			m_bInitMode = true;
			
			// The chart document must hold a ChartSpecific child named like the view's
			// configuration element. For an element named X the query is //ChartSpecific/X.
			m_xAreaParams = (XmlElement)m_xmlChart.SelectSingleNode("//ChartSpecific" +
				"/" + axElement.LocalName);

			// The stored width must lie within the control's range of 0 to 10. A value outside it
			// makes NumericUpDown throw ArgumentOutOfRangeException.
			nudLineWidth.Value = (decimal)ResourceLoader.GetDouble(
				m_xAreaParams.GetAttribute("LineWidth"),1);
			// The comparison is exact and case-sensitive: only "True" checks the box, so "true"
			// reads as unchecked. Line 180 writes bool.ToString(), which gives "True" or "False"
			// and round-trips here.
			cbShowDataPoints.Checked = m_xAreaParams.GetAttribute("ShowDataPoints") == bool.TrueString;

			FillColorsCombo(cbColors);
			
			pnlParamters.Height = 60;
			m_bInitMode = false;

		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// en-US keeps a point as the decimal separator whatever the user's culture, e.g. "2.5"
			// rather than "2,5".
			m_xAreaParams.SetAttribute("LineWidth",nudLineWidth.Value.ToString(new CultureInfo("en-US")));
			ValueChanged(sender,e);
		}

		private void cbShowDataPoints_CheckedChanged(object sender, System.EventArgs e)
		{
			m_xAreaParams.SetAttribute("ShowDataPoints",cbShowDataPoints.Checked.ToString());
			ValueChanged(sender,e);

		}

		private void cbColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadColors(cbColors);
		}
	}
}
