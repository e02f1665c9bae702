/*
 * Sample view that edits the Max, Min, MajorUnit and MinorUnit attributes of the chart's Scale
 * element through four text boxes. InitiateView finds or creates Layout/ScaleAndGrid/Scale, keeps
 * it in m_xScale, and copies the attributes into the boxes while m_bInitMode is set. All four
 * boxes share one TextChanged handler, which writes every box back and then calls ValueChanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleSGScale : CodeSampleBase
	{
		private System.Windows.Forms.TextBox txtScaleMax;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtScaleMin;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtScaleMajorUnit;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtScaleMinorUnit;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label1;
		private System.Xml.XmlElement m_xScale;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CodeSampleSGScale()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream("Scale.png");
			if (loStream != null)
			{
                m_ImageList.Add((Bitmap)Image.FromStream(loStream));
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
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
			this.txtScaleMax = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtScaleMin = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtScaleMajorUnit = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtScaleMinorUnit = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.txtScaleMinorUnit);
			this.pnlParameters.Controls.Add(this.label7);
			this.pnlParameters.Controls.Add(this.txtScaleMajorUnit);
			this.pnlParameters.Controls.Add(this.label6);
			this.pnlParameters.Controls.Add(this.txtScaleMin);
			this.pnlParameters.Controls.Add(this.label5);
			this.pnlParameters.Controls.Add(this.txtScaleMax);
			this.pnlParameters.Controls.Add(this.label4);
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
			// txtScaleMax
			// 
			this.txtScaleMax.Location = new System.Drawing.Point(112, 72);
			this.txtScaleMax.Name = "txtScaleMax";
			this.txtScaleMax.TabIndex = 56;
			this.txtScaleMax.Text = "";
			this.txtScaleMax.TextChanged += new System.EventHandler(this.txtScaleMax_TextChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 20);
			this.label4.TabIndex = 57;
			this.label4.Text = "Scale Max:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtScaleMin
			// 
			this.txtScaleMin.Location = new System.Drawing.Point(112, 96);
			this.txtScaleMin.Name = "txtScaleMin";
			this.txtScaleMin.TabIndex = 58;
			this.txtScaleMin.Text = "";
			this.txtScaleMin.TextChanged += new System.EventHandler(this.txtScaleMax_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.TabIndex = 59;
			this.label5.Text = "Scale Min:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtScaleMajorUnit
			// 
			this.txtScaleMajorUnit.Location = new System.Drawing.Point(112, 120);
			this.txtScaleMajorUnit.Name = "txtScaleMajorUnit";
			this.txtScaleMajorUnit.TabIndex = 60;
			this.txtScaleMajorUnit.Text = "";
			this.txtScaleMajorUnit.TextChanged += new System.EventHandler(this.txtScaleMax_TextChanged);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label6.Location = new System.Drawing.Point(8, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.TabIndex = 61;
			this.label6.Text = "Scale Major Unit:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtScaleMinorUnit
			// 
			this.txtScaleMinorUnit.Location = new System.Drawing.Point(112, 144);
			this.txtScaleMinorUnit.Name = "txtScaleMinorUnit";
			this.txtScaleMinorUnit.TabIndex = 62;
			this.txtScaleMinorUnit.Text = "";
			this.txtScaleMinorUnit.TextChanged += new System.EventHandler(this.txtScaleMax_TextChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label7.Location = new System.Drawing.Point(8, 144);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.TabIndex = 63;
			this.label7.Text = "Scale Minor Unit:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 64);
			this.label1.TabIndex = 64;
			this.label1.Text = "It’s strong recommended to set major and minor units so the Major will be divisib" +
				"le by Minor. For example: Minor: 2, Major: 10 or Minor: 5, Major: 15.";
			// 
			// CodeSampleSGScale
			// 
			this.Name = "CodeSampleSGScale";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh  )
		{	
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );
			m_bInitMode=true;

			XmlElement lxLayout		= (XmlElement)m_xmlChart.SelectSingleNode("//Layout"); 
			XmlElement lxScaleGrid	= (XmlElement) lxLayout.SelectSingleNode("ScaleAndGrid");
			if (lxScaleGrid==null)
			{
				lxScaleGrid=(XmlElement)lxLayout.AppendChild(m_xmlChart.CreateElement("ScaleAndGrid"));
			}
			m_xScale = (XmlElement) lxScaleGrid.SelectSingleNode("Scale");
			if (m_xScale==null)
			{
				m_xScale=(XmlElement)lxScaleGrid.AppendChild(m_xmlChart.CreateElement("Scale"));
			}
			// GetAttribute returns an empty string for a missing attribute, so absent values show
			// as empty boxes. Each assignment raises TextChanged, which the handler ignores while
			// m_bInitMode is true.
			txtScaleMax.Text		= m_xScale.GetAttribute("Max");
			txtScaleMin.Text		= m_xScale.GetAttribute("Min");
			txtScaleMajorUnit.Text	= m_xScale.GetAttribute("MajorUnit");
			txtScaleMinorUnit.Text	= m_xScale.GetAttribute("MinorUnit");

			m_bInitMode=false;
		}
		

		private void txtScaleMax_TextChanged(object sender, System.EventArgs e)
		{
			// Without this guard, loading in InitiateView would write every box back while the
			// later boxes still held their previous text.
			if (!m_bInitMode) 
			{
				// Text is stored as typed, with no numeric check, and an empty box sets an empty
				// attribute. Typing 15 in Major Unit fires twice, once for 1 and once for 15, each
				// time rewriting all four attributes.
				m_xScale.SetAttribute("Max", txtScaleMax.Text);
				m_xScale.SetAttribute("Min", txtScaleMin.Text);
				m_xScale.SetAttribute("MajorUnit", txtScaleMajorUnit.Text);
				m_xScale.SetAttribute("MinorUnit", txtScaleMinorUnit.Text);
				// txtScaleMax is passed as the sender whichever box changed.
				ValueChanged(txtScaleMax, null);
			}	
		}
	}
}
