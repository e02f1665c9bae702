/*
 * Sample view for editing the chart's grid settings through a parameters dialog. InitiateView
 * finds or creates Layout/ScaleAndGrid/Grid in the chart document and keeps it in m_xGrid. The
 * button then passes that element to ShowParameters and calls ShowChartDocument.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleSGGrid : CodeSampleBase
	{
		private System.Windows.Forms.Button cmdParameters;
		private System.Xml.XmlElement m_xGrid;
		private System.ComponentModel.IContainer components = null;

		public CodeSampleSGGrid()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream("Grid.png");
			if (loStream != null)
			{
				m_ImageList.Add((Bitmap)Image.FromStream(loStream));
			}
		}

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
			this.cmdParameters = new System.Windows.Forms.Button();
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
			this.pnlParameters.Controls.Add(this.cmdParameters);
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
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdParameters.Location = new System.Drawing.Point(8, 8);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(208, 23);
			this.cmdParameters.TabIndex = 73;
			this.cmdParameters.Text = "Change All Grid Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleSGGrid
			// 
			this.Name = "CodeSampleSGGrid";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh  )
		{	
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );
			m_bInitMode=true;
			
			// Requires a Layout element. "//Layout" takes the first one anywhere in the document,
			// and without one the next line throws.
			XmlElement lxLayout		= (XmlElement)m_xmlChart.SelectSingleNode("//Layout"); 
			XmlElement lxScaleGrid	= (XmlElement) lxLayout.SelectSingleNode("ScaleAndGrid");
			if (lxScaleGrid==null)
			{
				lxScaleGrid=(XmlElement)lxLayout.AppendChild(m_xmlChart.CreateElement("ScaleAndGrid"));
			}
			// Missing ScaleAndGrid and Grid elements are appended, so the dialog gets an element
			// to edit even for a chart that had none.
			m_xGrid = (XmlElement) lxScaleGrid.SelectSingleNode("Grid");
			if (m_xGrid==null)
			{
				m_xGrid=(XmlElement)lxScaleGrid.AppendChild(m_xmlChart.CreateElement("Grid"));
			}
			m_bInitMode=false;

		}



		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// m_xGrid is null until InitiateView runs, so an earlier click does nothing.
			if (m_xGrid!=null)
			{
				ShowParameters( m_xGrid );
				
				ShowChartDocument();
			}
		}
	}
}
