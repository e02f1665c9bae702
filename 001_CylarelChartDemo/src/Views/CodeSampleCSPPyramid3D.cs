/*
 * Lets the user set the maximum radius of a 3D pyramid chart sample. InitiateView runs the base
 * InitiateView, then finds or creates Layout/ChartSpecific/Pyramid3D in m_xmlChart and shows its
 * MaxRadius attribute in a text box. Each later edit writes the parsed value back and reports it
 * through ValueChanged. The m_bInitMode flag keeps the initial fill of the text box from being
 * written back.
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
	/// Summary description for CodeSampleCSPPyramid3D.
	/// </summary>
	public class CodeSampleCSPPyramid3D : CodeSampleBase
	{
		private XmlElement			m_xSpecific = null;
		private System.Windows.Forms.TextBox txtMaxRadius;
		private System.Windows.Forms.Label label12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CodeSampleCSPPyramid3D()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Stream fs = ResourceLoader.GetFileStream("Pyramid3D.png");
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
			this.txtMaxRadius = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.txtMaxRadius);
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
			// txtMaxRadius
			// 
			this.txtMaxRadius.Location = new System.Drawing.Point(88, 8);
			this.txtMaxRadius.Name = "txtMaxRadius";
			this.txtMaxRadius.TabIndex = 62;
			this.txtMaxRadius.Text = "";
			this.txtMaxRadius.TextChanged += new System.EventHandler(this.txtMaxRadius_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 61;
			this.label12.Text = "Max Radius:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CodeSampleCSPPyramid3D
			// 
			this.Name = "CodeSampleCSPPyramid3D";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			// xLayout is used without a null check, so the chart document must already hold a
			// Layout element.
			XmlElement xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");
			XmlElement xSpecific = (XmlElement) xLayout.SelectSingleNode("ChartSpecific");
			if (xSpecific == null)
				xSpecific = (XmlElement) xLayout.AppendChild(m_xmlChart.CreateElement("ChartSpecific"));

			m_xSpecific = (XmlElement) xSpecific.SelectSingleNode("Pyramid3D");
			if (m_xSpecific == null)
				m_xSpecific = (XmlElement) xSpecific.AppendChild(m_xmlChart.CreateElement("Pyramid3D"));

			// Both here and in the handler, 1.5 is passed to GetDouble, so reading and writing
			// treat the attribute alike.
			txtMaxRadius.Text = ResourceLoader.GetDouble(m_xSpecific.GetAttribute("MaxRadius"), 1.5).ToString();

			m_bInitMode = false;

		}

		private void txtMaxRadius_ValueChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitMode)
			{
				// The stored value is GetDouble's result formatted again with ToString, not the
				// raw text. m_xSpecific must have been set by InitiateView before any edit reaches
				// this line.
				m_xSpecific.SetAttribute("MaxRadius", ResourceLoader.GetDouble(txtMaxRadius.Text, 1.5).ToString());
				ValueChanged(txtMaxRadius, null);
			}
		}

	}
}
