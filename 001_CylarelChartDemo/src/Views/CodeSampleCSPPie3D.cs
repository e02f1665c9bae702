/*
 * Shows and edits the maximum radius of a 3D pie chart, kept as the MaxRadius attribute of a Pie3D
 * element. InitiateView finds or creates that element under the layout's ChartSpecific node. It
 * then sets the text box with m_bInitMode raised, and each later text change writes the parsed
 * value back and reports through ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Resources;

using Cylarel.TreeView;
using Cylarel.Chart;
using Cylarel.Chart.Parameters;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleCSPPie3D : CodeSampleBase
	{
		private System.Windows.Forms.TextBox txtMaxRadius;
		private System.Windows.Forms.Label label12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private XmlElement		m_xSpecific = null;

		public CodeSampleCSPPie3D()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream( "Pie3D.png" );

			if ( loStream != null )
			{
				m_ImageList.Add( (Bitmap)Bitmap.FromStream( loStream ) );
			}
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

		#region Windows Form Designer generated code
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
			this.txtMaxRadius.TabIndex = 60;
			this.txtMaxRadius.Text = "";
			this.txtMaxRadius.TextChanged += new System.EventHandler(this.txtMaxRadius_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 59;
			this.label12.Text = "Max Radius:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleCSPPie3D
			// 
			this.Name = "CodeSampleCSPPie3D";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView( System.Xml.XmlElement axElement,
												System.Windows.Forms.TreeNode aoTreeNode,
												bool abFromRefresh )
		{
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			m_bInitMode = true;

			XmlElement
				layoutNode = (XmlElement)m_xmlChart.SelectSingleNode( "//Layout" );

			XmlElement
				specificsNode = (XmlElement)layoutNode.SelectSingleNode( "ChartSpecific" );

			if ( specificsNode == null )
			{
				specificsNode = (XmlElement)layoutNode.AppendChild( m_xmlChart.CreateElement( "ChartSpecific" ) );
			}

			m_xSpecific = (XmlElement)specificsNode.SelectSingleNode( "Pie3D" );
			if ( m_xSpecific == null )
			{
				m_xSpecific = (XmlElement)specificsNode.AppendChild( m_xmlChart.CreateElement( "Pie3D" ) );
			}

			// A missing attribute shows the fallback 1.5.
			txtMaxRadius.Text = ResourceLoader.GetDouble( m_xSpecific.GetAttribute( "MaxRadius" ), 1.5 ).ToString();

			m_bInitMode = false;
		}

		/// <summary>
		/// Runs on every keystroke, so partial input is stored too. The text goes through the same
		/// GetDouble call with fallback 1.5 that loading uses, so the attribute gets a formatted
		/// number rather than the raw text. For example, "2.50" would be stored as "2.5" if it
		/// parses.
		/// </summary>
		private void txtMaxRadius_ValueChanged(object sender, System.EventArgs e)
		{
			if ( !m_bInitMode )
			{
				m_xSpecific.SetAttribute( "MaxRadius", ResourceLoader.GetDouble( txtMaxRadius.Text, 1.5 ).ToString() );

				ValueChanged( txtMaxRadius, null );
			}
		}

	}
}
