/*
 * Shows and edits the line chart settings stored in a Line element under the layout's
 * ChartSpecific node. InitiateView finds or creates that element and fills the width, data-point
 * and spline tension controls from it. It does this with m_bInitMode set, so loading writes
 * nothing back. Any later change to one of the three controls runs the same handler, which
 * rewrites all three attributes and reports through ValueChanged.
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
	public class CodeSampleCSPLine : CodeSampleBase
	{
		private System.Windows.Forms.TextBox txtSplineTension;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbShowDataPoints;
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.Label label12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private XmlElement		m_xSpecific = null;

		public CodeSampleCSPLine()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream( "Line.png" );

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
			this.txtSplineTension = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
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
			// txtSplineTension
			// 
			this.txtSplineTension.Location = new System.Drawing.Point(104, 56);
			this.txtSplineTension.Name = "txtSplineTension";
			this.txtSplineTension.Size = new System.Drawing.Size(32, 20);
			this.txtSplineTension.TabIndex = 66;
			this.txtSplineTension.Text = "";
			this.txtSplineTension.TextChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 65;
			this.label1.Text = "Spline Tension:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbShowDataPoints
			// 
			this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbShowDataPoints.Location = new System.Drawing.Point(8, 32);
			this.cbShowDataPoints.Name = "cbShowDataPoints";
			this.cbShowDataPoints.Size = new System.Drawing.Size(128, 24);
			this.cbShowDataPoints.TabIndex = 64;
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
			this.nudLineWidth.TabIndex = 62;
			this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
			this.nudLineWidth.Leave += new System.EventHandler(this.nudLineWidth_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 63;
			this.label12.Text = "Line Width:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleCSPLine
			// 
			this.Name = "CodeSampleCSPLine";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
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

			m_xSpecific = (XmlElement)specificsNode.SelectSingleNode( "Line" );
			if ( m_xSpecific == null )
			{
				m_xSpecific = (XmlElement)specificsNode.AppendChild( m_xmlChart.CreateElement( "Line" ) );
			}

			// The designer limits width to 0 through 10, and a missing attribute gives 0.
			nudLineWidth.Value = ResourceLoader.GetInteger( m_xSpecific.GetAttribute( "LineWidth" ), 0 );
			// Compares against the bool.ToString text the handler writes, so only "True" checks
			// the box; any other text, including a missing attribute, leaves it clear.
			cbShowDataPoints.Checked = ( m_xSpecific.GetAttribute( "ShowDataPoints" ) == Boolean.TrueString );
			// Tension is parsed to a double with fallback 0 on load, but the handler stores the
			// raw text.
			txtSplineTension.Text = ResourceLoader.GetDouble( m_xSpecific.GetAttribute( "SplineTension" ), 0 ).ToString();
			
			m_bInitMode = false;
		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if ( !m_bInitMode )
			{
				m_xSpecific.SetAttribute( "ShowDataPoints", cbShowDataPoints.Checked.ToString() );

				// Width 0 is stored as an empty value, which loads back as 0; width 4 is stored as
				// "4".
				m_xSpecific.SetAttribute( "LineWidth", 
											( nudLineWidth.Value == 0 ) ?
												"" :
												nudLineWidth.Value.ToString() );
				m_xSpecific.SetAttribute( "SplineTension", txtSplineTension.Text );

				ValueChanged( nudLineWidth, null );
			}
		}
	}
}
