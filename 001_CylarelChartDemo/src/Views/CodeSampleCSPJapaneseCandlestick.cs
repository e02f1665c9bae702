/*
 * Shows and edits the Japanese candlestick settings in a chart's XML layout document. InitiateView
 * finds or creates the Layout/ChartSpecific/JapaneseCandlestick element and its WhiteFill and
 * BlackFill children. It then loads the controls from that element while m_bInitMode keeps the
 * change handlers quiet. After loading, shadow width and color edits are written back to the
 * element and reported through ValueChanged, and the two buttons hand the fill elements to
 * ShowParameters.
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
	public class CodeSampleCSPJapaneseCandlestick : CodeSampleBase
	{
		private System.Windows.Forms.TextBox txtCategoryClose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtCategoryOpen;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCategoryHigh;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtCategoryLow;
		private System.Windows.Forms.Label label2;
		private Cylarel.Chart.Parameters.ColorView cvShadowColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudShadowWidth;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button cmdWhiteFillParameters;
		private System.Windows.Forms.Button cmdBlackFillParameters;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the series and shadow attributes; null until InitiateView runs.
		/// </summary>
		private XmlElement		m_xSpecific = null;
		/// <summary>
		/// While these are null, before InitiateView, the fill buttons do nothing.
		/// </summary>
		private XmlElement		m_xWhiteFill = null;
		private XmlElement		m_xBlackFill = null;

		public CodeSampleCSPJapaneseCandlestick()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream( "JapaneseCandlestick.png" );

			// A missing resource stream leaves the sample without a preview image instead of
			// failing.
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
            this.txtCategoryClose = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCategoryOpen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCategoryHigh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCategoryLow = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cvShadowColor = new Cylarel.Chart.Parameters.ColorView();
            this.label1 = new System.Windows.Forms.Label();
            this.nudShadowWidth = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.cmdWhiteFillParameters = new System.Windows.Forms.Button();
            this.cmdBlackFillParameters = new System.Windows.Forms.Button();
            this.pnlInformation.SuspendLayout();
            this.pnlParameters.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudShadowWidth ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInformation
            //
            this.pnlInformation.Name = "pnlInformation";
            // 
            // pnlParameters
            // 
            this.pnlParameters.Controls.Add( this.cmdBlackFillParameters );
            this.pnlParameters.Controls.Add( this.cmdWhiteFillParameters );
            this.pnlParameters.Controls.Add( this.nudShadowWidth );
            this.pnlParameters.Controls.Add( this.label15 );
            this.pnlParameters.Controls.Add( this.cvShadowColor );
            this.pnlParameters.Controls.Add( this.label1 );
            this.pnlParameters.Controls.Add( this.txtCategoryClose );
            this.pnlParameters.Controls.Add( this.label5 );
            this.pnlParameters.Controls.Add( this.txtCategoryOpen );
            this.pnlParameters.Controls.Add( this.label4 );
            this.pnlParameters.Controls.Add( this.txtCategoryHigh );
            this.pnlParameters.Controls.Add( this.label3 );
            this.pnlParameters.Controls.Add( this.txtCategoryLow );
            this.pnlParameters.Controls.Add( this.label2 );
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
            // txtCategoryClose
            // 
            this.txtCategoryClose.Location = new System.Drawing.Point( 104, 80 );
            this.txtCategoryClose.Name = "txtCategoryClose";
            this.txtCategoryClose.ReadOnly = true;
            this.txtCategoryClose.Size = new System.Drawing.Size( 72, 20 );
            this.txtCategoryClose.TabIndex = 89;
            this.txtCategoryClose.Text = "";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label5.Location = new System.Drawing.Point( 8, 80 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 96, 20 );
            this.label5.TabIndex = 87;
            this.label5.Text = "Category Close:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCategoryOpen
            // 
            this.txtCategoryOpen.Location = new System.Drawing.Point( 104, 56 );
            this.txtCategoryOpen.Name = "txtCategoryOpen";
            this.txtCategoryOpen.ReadOnly = true;
            this.txtCategoryOpen.Size = new System.Drawing.Size( 72, 20 );
            this.txtCategoryOpen.TabIndex = 88;
            this.txtCategoryOpen.Text = "";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label4.Location = new System.Drawing.Point( 8, 56 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 88, 20 );
            this.label4.TabIndex = 85;
            this.label4.Text = "Category Open:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCategoryHigh
            // 
            this.txtCategoryHigh.Location = new System.Drawing.Point( 104, 32 );
            this.txtCategoryHigh.Name = "txtCategoryHigh";
            this.txtCategoryHigh.ReadOnly = true;
            this.txtCategoryHigh.Size = new System.Drawing.Size( 72, 20 );
            this.txtCategoryHigh.TabIndex = 86;
            this.txtCategoryHigh.Text = "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label3.Location = new System.Drawing.Point( 8, 32 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 88, 20 );
            this.label3.TabIndex = 83;
            this.label3.Text = "Category High:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCategoryLow
            // 
            this.txtCategoryLow.Location = new System.Drawing.Point( 104, 8 );
            this.txtCategoryLow.Name = "txtCategoryLow";
            this.txtCategoryLow.ReadOnly = true;
            this.txtCategoryLow.Size = new System.Drawing.Size( 72, 20 );
            this.txtCategoryLow.TabIndex = 84;
            this.txtCategoryLow.Text = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label2.Location = new System.Drawing.Point( 8, 8 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 80, 20 );
            this.label2.TabIndex = 82;
            this.label2.Text = "Category Low:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cvShadowColor
            // 
            this.cvShadowColor.AutoScroll = true;
            this.cvShadowColor.ColorAttribute = "ShadowColor";
            this.cvShadowColor.Location = new System.Drawing.Point( 0, 128 );
            this.cvShadowColor.Name = "cvShadowColor";
            this.cvShadowColor.Size = new System.Drawing.Size( 224, 56 );
            this.cvShadowColor.TabIndex = 91;
            this.cvShadowColor.UpdateChart += new Cylarel.Chart.Parameters.UpdateChartDelegate( this.nudShadowWidth_ValueChanged );
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label1.Location = new System.Drawing.Point( 8, 104 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 96, 24 );
            this.label1.TabIndex = 90;
            this.label1.Text = "Shadow Color:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudShadowWidth
            // 
            this.nudShadowWidth.Location = new System.Drawing.Point( 104, 192 );
            this.nudShadowWidth.Minimum = new decimal( new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0} );
            this.nudShadowWidth.Name = "nudShadowWidth";
            this.nudShadowWidth.Size = new System.Drawing.Size( 72, 20 );
            this.nudShadowWidth.TabIndex = 92;
            this.nudShadowWidth.Value = new decimal( new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0} );
            this.nudShadowWidth.ValueChanged += new System.EventHandler( this.nudShadowWidth_ValueChanged );
            this.nudShadowWidth.Leave += new System.EventHandler( this.nudShadowWidth_ValueChanged );
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 204 ) ) );
            this.label15.Location = new System.Drawing.Point( 8, 192 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 88, 20 );
            this.label15.TabIndex = 93;
            this.label15.Text = "Shadow Width:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdWhiteFillParameters
            // 
            this.cmdWhiteFillParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdWhiteFillParameters.Location = new System.Drawing.Point( 8, 216 );
            this.cmdWhiteFillParameters.Name = "cmdWhiteFillParameters";
            this.cmdWhiteFillParameters.Size = new System.Drawing.Size( 208, 23 );
            this.cmdWhiteFillParameters.TabIndex = 94;
            this.cmdWhiteFillParameters.Text = "Change White Fill Parameters";
            this.cmdWhiteFillParameters.Click += new System.EventHandler( this.cmdWhiteFillParameters_Click );
            // 
            // cmdBlackFillParameters
            // 
            this.cmdBlackFillParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBlackFillParameters.Location = new System.Drawing.Point( 8, 248 );
            this.cmdBlackFillParameters.Name = "cmdBlackFillParameters";
            this.cmdBlackFillParameters.Size = new System.Drawing.Size( 208, 23 );
            this.cmdBlackFillParameters.TabIndex = 95;
            this.cmdBlackFillParameters.Text = "Change Black Fill Parameters";
            this.cmdBlackFillParameters.Click += new System.EventHandler( this.cmdBlackFillParameters_Click );
            // 
            // CodeSampleCSPJapaneseCandlestick
            // 
            this.Name = "CodeSampleCSPJapaneseCandlestick";
            this.pnlInformation.ResumeLayout( false );
            this.pnlParameters.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.nudShadowWidth ) ).EndInit();
            this.ResumeLayout( false );

        }
		#endregion

		public override void InitiateView( System.Xml.XmlElement axElement,
												System.Windows.Forms.TreeNode aoTreeNode,
												bool abFromRefresh )
		{
			// The base call comes first; everything below reads m_xmlChart and assumes it contains
			// a Layout element.
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			// Setting control values below raises their change events, and this flag stops the
			// handlers from writing those values back.
			m_bInitMode = true;

			XmlElement
				layoutNode = (XmlElement)m_xmlChart.SelectSingleNode( "//Layout" );

			XmlElement
				specificsNode = (XmlElement)layoutNode.SelectSingleNode( "ChartSpecific" );

			if ( specificsNode == null )
			{
				specificsNode = (XmlElement)layoutNode.AppendChild( m_xmlChart.CreateElement( "ChartSpecific" ) );
			}

			// Each level is looked up before it is created, so repeated calls such as refreshes
			// reuse existing elements rather than adding duplicates.
			m_xSpecific = (XmlElement)specificsNode.SelectSingleNode( "JapaneseCandlestick" );
			if ( m_xSpecific == null )
			{
				m_xSpecific = (XmlElement)specificsNode.AppendChild( m_xmlChart.CreateElement( "JapaneseCandlestick" ) );
			}

			m_xWhiteFill = (XmlElement)m_xSpecific.SelectSingleNode( "WhiteFill" );
			if ( m_xWhiteFill == null )
			{
				m_xWhiteFill = (XmlElement)m_xSpecific.AppendChild( m_xmlChart.CreateElement( "WhiteFill" ) );
			}

			m_xBlackFill = (XmlElement)m_xSpecific.SelectSingleNode( "BlackFill" );
			if ( m_xBlackFill == null )
			{
				m_xBlackFill = (XmlElement)m_xSpecific.AppendChild( m_xmlChart.CreateElement( "BlackFill" ) );
			}

			// These boxes are read-only; the series attributes are shown but never written back.
			txtCategoryLow.Text = m_xSpecific.GetAttribute( "SeriesLow" );
			txtCategoryHigh.Text = m_xSpecific.GetAttribute( "SeriesHigh" );
			txtCategoryOpen.Text = m_xSpecific.GetAttribute( "SeriesOpen" );
			txtCategoryClose.Text = m_xSpecific.GetAttribute( "SeriesClose" );

			// The color view is bound to the same element, and its designer-set ColorAttribute
			// names ShadowColor.
			cvShadowColor.InitiateView( m_xSpecific,
												null,
												abFromRefresh );
			// A missing ShadowWidth attribute gives the fallback 2, which is above the control's
			// minimum of 1.
			nudShadowWidth.Value = ResourceLoader.GetInteger( m_xSpecific.GetAttribute( "ShadowWidth" ), 2 );
			
			m_bInitMode = false;
		}

		/// <summary>
		/// Also handles the color view's UpdateChart and the spin box's Leave, so a change to
		/// either shadow setting commits both. The color view applies its pending change first,
		/// then the width is stored, e.g. Value 3 becomes ShadowWidth="3".
		/// </summary>
		private void nudShadowWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if ( !m_bInitMode )
			{
				cvShadowColor.ApplyChanges();
				m_xSpecific.SetAttribute( "ShadowWidth", nudShadowWidth.Value.ToString() );

				ValueChanged( nudShadowWidth, null );
			}
		}

		private void cmdWhiteFillParameters_Click(object sender, System.EventArgs e)
		{
			if ( m_xWhiteFill != null )
			{
				this.ShowParameters( m_xWhiteFill );
				ShowChartDocument();
			}
		}

		private void cmdBlackFillParameters_Click(object sender, System.EventArgs e)
		{
			if ( m_xBlackFill != null )
			{
				this.ShowParameters( m_xBlackFill );
				ShowChartDocument();
			}
		}
	}
}
