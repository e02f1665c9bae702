/*
 * Lets the user set the line width and data-point display of a step-line chart sample, kept as
 * attributes on Layout/ChartSpecific/StepLine in m_xmlChart. InitiateView runs the base
 * InitiateView, finds or creates that element and loads both controls with m_bInitMode raised. The
 * numeric box's ValueChanged and Leave events and the check box's CheckedChanged event all go to
 * one handler. That handler rewrites both attributes each time and reports ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleCSPStepLine.
	/// </summary>
	public class CodeSampleCSPStepLine : CodeSampleBase
	{
		private XmlElement			m_xSpecific = null;
		private System.Windows.Forms.CheckBox cbShowDataPoints;
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.Label label12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CodeSampleCSPStepLine()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Stream fs = ResourceLoader.GetFileStream("Line.png");
			if (fs != null)
				m_ImageList.Add((Bitmap)Image.FromStream(fs));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
		this.cbShowDataPoints = new System.Windows.Forms.CheckBox();
		this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
		this.label12 = new System.Windows.Forms.Label();
		this.pnlInformation.SuspendLayout();
		this.pnlParameters.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlInformation
		// 
		this.pnlInformation.Name = "pnlInformation";
		// 
		// pnlParameters
		// 
		this.pnlParameters.Controls.Add(this.cbShowDataPoints);
		this.pnlParameters.Controls.Add(this.nudLineWidth);
		this.pnlParameters.Controls.Add(this.label12);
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
		// cbShowDataPoints
		// 
		this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		this.cbShowDataPoints.Location = new System.Drawing.Point(8, 32);
		this.cbShowDataPoints.Name = "cbShowDataPoints";
		this.cbShowDataPoints.Size = new System.Drawing.Size(128, 24);
		this.cbShowDataPoints.TabIndex = 67;
		this.cbShowDataPoints.Text = "Show Data Points:";
		this.cbShowDataPoints.CheckedChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
		// 
		// nudLineWidth
		// 
		this.nudLineWidth.Location = new System.Drawing.Point(80, 8);
		this.nudLineWidth.Maximum = new System.Decimal(new int[] {
															  10,
															  0,
															  0,
															  0});
		this.nudLineWidth.Name = "nudLineWidth";
		this.nudLineWidth.Size = new System.Drawing.Size(56, 20);
		this.nudLineWidth.TabIndex = 65;
		this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
		this.nudLineWidth.Leave += new System.EventHandler(this.nudLineWidth_ValueChanged);
		// 
		// label12
		// 
		this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		this.label12.Location = new System.Drawing.Point(8, 8);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(72, 20);
		this.label12.TabIndex = 66;
		this.label12.Text = "Line Width:";
		this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// CodeSampleCSPStepLine
		// 
		this.Name = "CodeSampleCSPStepLine";
		this.pnlInformation.ResumeLayout(false);
		this.pnlParameters.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
		this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			XmlElement xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");
			XmlElement xSpecific = (XmlElement) xLayout.SelectSingleNode("ChartSpecific");
			if (xSpecific == null)
				xSpecific = (XmlElement) xLayout.AppendChild(m_xmlChart.CreateElement("ChartSpecific"));

			m_xSpecific = (XmlElement) xSpecific.SelectSingleNode("StepLine");
			if (m_xSpecific == null)
				m_xSpecific = (XmlElement) xSpecific.AppendChild(m_xmlChart.CreateElement("StepLine"));

			// Value must lie between the control's default Minimum of 0 and its Maximum of 10, so
			// a stored LineWidth outside that range makes this assignment throw.
			nudLineWidth.Value = ResourceLoader.GetInteger(m_xSpecific.GetAttribute("LineWidth"), 0);
			// Only the exact text "True" (bool.TrueString) checks the box; "true" or a missing
			// attribute leaves it clear.
			cbShowDataPoints.Checked = m_xSpecific.GetAttribute("ShowDataPoints") == bool.TrueString;

			m_bInitMode = false;

		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitMode)
			{
				m_xSpecific.SetAttribute("ShowDataPoints", cbShowDataPoints.Checked.ToString());
				// A width of 0 is stored as an empty attribute: width 3 stores "3", while width 0
				// stores "".
				m_xSpecific.SetAttribute("LineWidth", nudLineWidth.Value != 0 ? nudLineWidth.Value.ToString() : "");
				ValueChanged(nudLineWidth, null);
			}

		}
	}
}
