/*
 * Edits the Label element under the axis list chosen in the base view: its Rotation through a
 * numeric box bounded to -360..360, and its full parameter set through a button.
 * ProcessAxisSelection finds or creates Label and loads the rotation. Each value change, and
 * leaving the box, writes Rotation back and reports the change. The button opens the parameter
 * editor on Label and redisplays the chart document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;

using Cylarel.Chart;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleCSLabel : CodeSampleCSBase
	{
		private System.Windows.Forms.NumericUpDown nudEscapement;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Button cmdParameters;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private XmlElement	m_xLabel = null;

		public CodeSampleCSLabel():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The icon is added only when the resource stream is found; otherwise the image list
			// is left unchanged.
			System.IO.Stream stremIconFile = ResourceLoader.GetFileStream("Label.png");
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
			this.nudEscapement = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.cmdParameters = new System.Windows.Forms.Button();
			this.gbDimension.SuspendLayout();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).BeginInit();
			this.SuspendLayout();
			// 
			// gbDimension
			// 
			this.gbDimension.Name = "gbDimension";
			// 
			// rbSeries
			// 
			this.rbSeries.Name = "rbSeries";
			// 
			// rbCategories
			// 
			this.rbCategories.Name = "rbCategories";
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.cmdParameters);
			this.pnlParameters.Controls.Add(this.nudEscapement);
			this.pnlParameters.Controls.Add(this.label20);
			this.pnlParameters.Name = "pnlParameters";
			this.pnlParameters.Controls.SetChildIndex(this.gbDimension, 0);
			this.pnlParameters.Controls.SetChildIndex(this.label20, 0);
			this.pnlParameters.Controls.SetChildIndex(this.nudEscapement, 0);
			this.pnlParameters.Controls.SetChildIndex(this.cmdParameters, 0);
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// nudEscapement
			// 
			this.nudEscapement.Location = new System.Drawing.Point(96, 64);
			this.nudEscapement.Maximum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  0});
			this.nudEscapement.Minimum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  -2147483648});
			this.nudEscapement.Name = "nudEscapement";
			this.nudEscapement.Size = new System.Drawing.Size(48, 20);
			this.nudEscapement.TabIndex = 105;
			this.nudEscapement.ValueChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			this.nudEscapement.Leave += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 64);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 20);
			this.label20.TabIndex = 104;
			this.label20.Text = "Escapement:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdParameters.Location = new System.Drawing.Point(8, 96);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(216, 23);
			this.cmdParameters.TabIndex = 106;
			this.cmdParameters.Text = "Change All Label\'s Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleCSLabel
			// 
			this.Name = "CodeSampleCSLabel";
			this.gbDimension.ResumeLayout(false);
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void ProcessAxisSelection()
		{
			m_xLabel = (XmlElement) m_xAxisList.SelectSingleNode("Label");
			
			if (m_xLabel == null) {
				// An empty Label is appended so later edits have a target; this alters the chart
				// XML even if nothing is edited afterwards.
				m_xLabel = (XmlElement) m_xAxisList.AppendChild(m_xmlChart.CreateElement("Label"));
			}
			
			// Setting Value here fires ValueChanged, which writes the attribute back; an absent
			// attribute reads as 0, the middle of the -360 to 360 range, and the angle is taken
			// within one turn to fit that range (720 shows as 0).
			nudEscapement.Value = ResourceLoader.GetInteger(m_xLabel.GetAttribute("Rotation"), 0) % 360;
		}
		private void nudEscapement_ValueChanged(object sender, System.EventArgs e)
		{
			// Before any axis list is processed there is no Label to write into, so changes are
			// dropped.
			if (m_xLabel == null)
				return;
			// Stored as the decimal's text, so -90 becomes "-90".
			m_xLabel.SetAttribute("Rotation", nudEscapement.Value.ToString());
			// Leave is wired here too, so leaving the box rewrites the same value and reports the
			// change again.
			ValueChanged(nudEscapement, null);
		}
		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			if (m_xLabel != null)
			{
				ShowParameters(m_xLabel);
				ShowChartDocument();
			}
		}
	}
}
