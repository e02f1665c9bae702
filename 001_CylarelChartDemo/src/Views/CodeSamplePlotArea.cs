#region using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.IO;

#endregion using

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// CodeSamplePlotArea is intended to allow for demonstratable experimentation with the plot area attributes
	/// </summary>
	public class CodeSamplePlotArea : CodeSampleBase
	{

		#region Class Members and Attributes
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion Class Members and Attributes

		#region Constructors
		/// <summary>
		/// Loads PlotArea.png into m_Images when the resource is found. If it is missing, the view
		/// simply has no image.
		/// </summary>
		public CodeSamplePlotArea()
		{
			InitializeComponent();
			Stream stream = ResourceLoader.GetFileStream("PlotArea.png");
			if (stream != null)
				m_ImageList.Add((Bitmap)Image.FromStream(stream));
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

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
			this.pnlParameters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.cmdParameters});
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
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdParameters.Location = new System.Drawing.Point(8, 8);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(208, 23);
			this.cmdParameters.TabIndex = 72;
			this.cmdParameters.Text = "Change All Plot Area Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
						// 
						// CodeSamplePlotArea
						// 
						this.Name = "CodeSamplePlotArea";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		#region Methods requested by CodeSampleBase abstract class
		/// <summary>
		/// Initialises the value of the controls for this code sample. 
		/// </summary>
		/// <param name="axElement">The root XML element whose first child is based on the sample's type.</param>
		/// <param name="aoTreeNode">The tree node for this element.</param>
		/// <param name="abFromRefresh">True means this call is subsequent to a chartrefresh. In that case don't set colors,too slow.</param>
		/// 
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			m_bInitMode = true;

			// The chart document must contain a Layout element, and "//" takes the first one at
			// any depth.
			XmlElement xLayout = (XmlElement )m_xmlChart.SelectSingleNode("//Layout");
			m_xPlotArea = (XmlElement )xLayout.SelectSingleNode("PlotArea");

			// A new PlotArea element is added with no attributes.
			if(m_xPlotArea == null) // Not from XML file but when creating new document
			{
				m_xPlotArea = (XmlElement )xLayout.AppendChild(m_xmlChart.CreateElement("PlotArea"));
			}//if(m_xPlotArea == null)

			m_bInitMode = false;
		}//InitiateView
		#endregion Methods requested by CodeSampleBase abstract class

		#region Event and Control handlers

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// m_xPlotArea is set only by InitiateView. Before that, the button does nothing.
			if(m_xPlotArea == null)
				return;

			ShowParameters(m_xPlotArea);
			ShowChartDocument();
		}

		#endregion Event Handlers and Control Handlers
		#endregion Methods
		/// <summary>
		/// Assigned in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Button cmdParameters;

		#region Private members and constants
		/// <summary>
		/// This points into the chart document itself, so any edit made through it changes the
		/// layout directly.
		/// </summary>
		private XmlElement m_xPlotArea = null;
		#endregion Private members and constants
	}//public class CodeSamplePlotArea
}//namespace Cylarel.Chart.Demo.Views
