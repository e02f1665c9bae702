/*
 * Edits area-chart settings kept in the Area element under Layout/ChartSpecific. InitiateView
 * creates either element when missing, then loads line width, the data-point flag and spline
 * tension into the controls. m_bInitMode is raised during loading so the controls' events do not
 * write back. Afterwards, each change from any of the three controls, and leaving the width box,
 * reaches one handler. That handler rewrites all three attributes together and reports the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;

using Cylarel.Chart;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleCSPArea : CodeSampleBase
	{
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox cbShowDataPoints;
		private System.Windows.Forms.TextBox txtSplineTension;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private XmlElement m_xSpecific = null;

		public CodeSampleCSPArea():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The icon is added only when the resource stream is found; otherwise the image list
			// is left unchanged.
			System.IO.Stream stremIconFile = ResourceLoader.GetFileStream("Area.png");
			if (stremIconFile != null)
				m_ImageList.Add((Bitmap)System.Drawing.Image.FromStream(stremIconFile));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.cbShowDataPoints = new System.Windows.Forms.CheckBox();
			this.txtSplineTension = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.txtSplineTension);
			this.pnlParameters.Controls.Add(this.label1);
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
			this.nudLineWidth.TabIndex = 57;
			this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			this.nudLineWidth.Leave += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 58;
			this.label12.Text = "Line Width:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbShowDataPoints
			// 
			this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowDataPoints.Location = new System.Drawing.Point(8, 32);
			this.cbShowDataPoints.Name = "cbShowDataPoints";
			this.cbShowDataPoints.Size = new System.Drawing.Size(128, 24);
			this.cbShowDataPoints.TabIndex = 59;
			this.cbShowDataPoints.Text = "Show Data Points:";
			this.cbShowDataPoints.CheckedChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// txtSplineTension
			// 
			this.txtSplineTension.Location = new System.Drawing.Point(104, 56);
			this.txtSplineTension.Name = "txtSplineTension";
			this.txtSplineTension.Size = new System.Drawing.Size(32, 20);
			this.txtSplineTension.TabIndex = 61;
			this.txtSplineTension.Text = "";
			this.txtSplineTension.TextChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 60;
			this.label1.Text = "Spline Tension:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CodeSampleCSPArea
			// 
			this.Name = "CodeSampleCSPArea";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView (XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;
			
			// The first Layout in document order is used; the code below expects it to exist.
			XmlElement		xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");

			XmlElement xChartSpecific = (XmlElement) xLayout.SelectSingleNode("ChartSpecific");

			if (xChartSpecific == null)
			{
				// ChartSpecific is appended when absent, so opening the view can change the
				// document.
				xChartSpecific = (XmlElement) xLayout.AppendChild(m_xmlChart.CreateElement("ChartSpecific"));
			}

			m_xSpecific = (XmlElement) xChartSpecific.SelectSingleNode("Area");

			if (m_xSpecific == null)
			{
				// Area is likewise created on demand so the handler always has an element to write
				// into.
				m_xSpecific = (XmlElement) xChartSpecific.AppendChild (m_xmlChart.CreateElement("Area"));
			}

			nudLineWidth.Value = ResourceLoader.GetInteger(m_xSpecific.GetAttribute ("LineWidth"), 0);
			// Only the exact text "True" checks the box, since the comparison is case-sensitive;
			// "true" or an absent attribute leaves it cleared.
			cbShowDataPoints.Checked = (m_xSpecific.GetAttribute ("ShowDataPoints") == bool.TrueString);
			
			// The tension is passed through a double and reformatted rather than copied as raw
			// text.
			txtSplineTension.Text = ResourceLoader.GetDouble(m_xSpecific.GetAttribute ("SplineTension"), 0).ToString();
			
			m_bInitMode = false;
		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// Controls set by InitiateView fire their events too; this guard keeps those loads
			// from writing back.
			if (!m_bInitMode)
			{
				m_xSpecific.SetAttribute("ShowDataPoints", this.cbShowDataPoints.Checked.ToString());
				// A width of zero is written as an empty value rather than "0"; for example, 3 is
				// stored as "3".
				m_xSpecific.SetAttribute("LineWidth", (nudLineWidth.Value != 0 ? nudLineWidth.Value.ToString() : ""));
				// Stored exactly as typed; it is parsed only when InitiateView reads it back.
				m_xSpecific.SetAttribute("SplineTension", txtSplineTension.Text);
				
				// nudLineWidth is reported as the source whichever of the three controls changed.
				ValueChanged(nudLineWidth, null);
			}
		}
	}
}
