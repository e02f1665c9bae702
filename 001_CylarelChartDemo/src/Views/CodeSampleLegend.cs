/*
 * Edits where the chart's legend sits by binding a set of radio buttons to the Placement attribute
 * of the Legend element under the chart document's Layout node. InitiateView runs the base setup
 * first and then reads m_xmlChart. It finds or creates the Legend element and checks the button
 * whose name is "rb" followed by the stored placement. PlacementChanged turns the checked button
 * back into an attribute value and reports the change through ValueChanged. The parameters button
 * opens the full editor for the same element and then shows the chart document.
 */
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
	/// CodeSampleLegend is intended to allow for demonstratable experimentation with various legend attributes as specified by the mapChart model
	/// </summary>
	public class CodeSampleLegend : CodeSampleBase
	{

		#region Class Members and Attributes

		#region Member Controls

		/// <summary>
		/// Each radio button's name is "rb" plus a Placement value, so renaming a button changes
		/// the value it reads and writes.
		/// </summary>
		private System.Windows.Forms.GroupBox gbPlacement;
		private System.Windows.Forms.RadioButton rbNone;
		private System.Windows.Forms.RadioButton rbBottomRight;
		private System.Windows.Forms.RadioButton rbBottomCenter;
		private System.Windows.Forms.RadioButton rbBottomLeft;
		private System.Windows.Forms.RadioButton rbRightBottom;
		private System.Windows.Forms.RadioButton rbRightTop;
		private System.Windows.Forms.RadioButton rbRightMiddle;
		private System.Windows.Forms.RadioButton rbLeftBottom;
		private System.Windows.Forms.RadioButton rbLeftMiddle;
		private System.Windows.Forms.RadioButton rbLeftTop;
		private System.Windows.Forms.RadioButton rbTopRight;
		private System.Windows.Forms.RadioButton rbTopCenter;
		private System.Windows.Forms.RadioButton rbTopLeft;
		private System.Windows.Forms.Button cmdParameters;
		#endregion

		#region Private members and constants
		/// <summary>
		/// Legend element found or created by InitiateView. It is null until InitiateView runs,
		/// which is why the parameters click checks it.
		/// </summary>
		private XmlElement m_xLegend = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#endregion Class Members and Attributes

		#region Constructors
		public CodeSampleLegend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The picture is added only when the resource stream is found.
			Stream stream = ResourceLoader.GetFileStream("LegendLocation.png");
			if (stream != null)
				m_ImageList.Add((Bitmap)Image.FromStream(stream));
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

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

			// Takes the first Layout element anywhere in the document. If there is none, the next
			// line throws on the null result.
			XmlElement xLayout = (XmlElement )m_xmlChart.SelectSingleNode("//Layout");
			m_xLegend = (XmlElement )xLayout.SelectSingleNode("Legend");

			if(m_xLegend == null) // Not from XML file but when creating new document
			{
				// A new Legend starts with Placement "None", so the rbNone button becomes the
				// checked one.
				m_xLegend = (XmlElement )xLayout.AppendChild(m_xmlChart.CreateElement("Legend"));
				m_xLegend.SetAttribute("Placement", "None");
			}//if(m_xLegend == null)

			string placement = m_xLegend.GetAttribute("Placement");
			// Matches by control name. For example, "TopLeft" selects rbTopLeft. A value that
			// matches no button leaves every button as it was.
			for(int j=0; j<gbPlacement.Controls.Count; j++)
				if(gbPlacement.Controls[j].Name == "rb"+placement)
				{
					RadioButton rb = (RadioButton)gbPlacement.Controls[j];
					rb.Checked = true;
					break;
				}// if gbPlacement

			m_bInitMode = false;
		}//InitiateView
		#endregion Methods requested by CodeSampleBase abstract class

		#region Event and Control handlers
		/// <summary>
		/// Wired to CheckedChanged on all thirteen buttons, so it also runs when a button is
		/// unchecked. It always writes whichever button is checked at that moment.
		/// </summary>
		private void PlacementChanged(object sender, System.EventArgs e)
		{
			RadioButton rb = null;
			for(int j=0; j<gbPlacement.Controls.Count; j++)
			{
				rb = (RadioButton)gbPlacement.Controls[j];
				if(rb.Checked)
				{
					// Removes the two-letter prefix. For example, "rbBottomCenter" becomes
					// "BottomCenter".
					string sAttVal = rb.Name.Substring(2);// no "rb"
					m_xLegend.SetAttribute("Placement", sAttVal);
					break;
				}//if
			}//for

			ValueChanged(rb, null);
		}

		/// <summary>
		/// Edits every legend attribute through ShowParameters and then refreshes the displayed
		/// chart document.
		/// </summary>
		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			if(m_xLegend == null)
				return;

			ShowParameters(m_xLegend);
			ShowChartDocument();
		}

		#endregion Event Handlers and Control Handlers
		#endregion Methods

		#region Component designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbPlacement = new System.Windows.Forms.GroupBox();
			this.rbNone = new System.Windows.Forms.RadioButton();
			this.rbBottomRight = new System.Windows.Forms.RadioButton();
			this.rbBottomCenter = new System.Windows.Forms.RadioButton();
			this.rbBottomLeft = new System.Windows.Forms.RadioButton();
			this.rbRightBottom = new System.Windows.Forms.RadioButton();
			this.rbRightTop = new System.Windows.Forms.RadioButton();
			this.rbRightMiddle = new System.Windows.Forms.RadioButton();
			this.rbLeftBottom = new System.Windows.Forms.RadioButton();
			this.rbLeftMiddle = new System.Windows.Forms.RadioButton();
			this.rbLeftTop = new System.Windows.Forms.RadioButton();
			this.rbTopRight = new System.Windows.Forms.RadioButton();
			this.rbTopCenter = new System.Windows.Forms.RadioButton();
			this.rbTopLeft = new System.Windows.Forms.RadioButton();
			this.cmdParameters = new System.Windows.Forms.Button();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.gbPlacement.SuspendLayout();
			this.SuspendLayout();
						// 
						// pnlInformation
						// 
			this.pnlInformation.Name = "pnlInformation";
						// 
						// pnlParameters
						// 
			this.pnlParameters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.cmdParameters,
                                                                                        this.gbPlacement});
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
						// gbPlacement
						// 
			this.gbPlacement.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.rbNone,
                                                                                      this.rbBottomRight,
                                                                                      this.rbBottomCenter,
                                                                                      this.rbBottomLeft,
                                                                                      this.rbRightBottom,
                                                                                      this.rbRightTop,
                                                                                      this.rbRightMiddle,
                                                                                      this.rbLeftBottom,
                                                                                      this.rbLeftMiddle,
                                                                                      this.rbLeftTop,
                                                                                      this.rbTopRight,
                                                                                      this.rbTopCenter,
                                                                                      this.rbTopLeft});
			this.gbPlacement.Location = new System.Drawing.Point(8, 8);
			this.gbPlacement.Name = "gbPlacement";
			this.gbPlacement.Size = new System.Drawing.Size(216, 184);
			this.gbPlacement.TabIndex = 1;
			this.gbPlacement.TabStop = false;
			this.gbPlacement.Text = "Placement";
						// 
						// rbNone
						// 
			this.rbNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.rbNone.Location = new System.Drawing.Point(80, 80);
			this.rbNone.Name = "rbNone";
			this.rbNone.Size = new System.Drawing.Size(56, 24);
			this.rbNone.TabIndex = 12;
			this.rbNone.Text = "None";
			this.rbNone.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbBottomRight
						// 
			this.rbBottomRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbBottomRight.Location = new System.Drawing.Point(168, 144);
			this.rbBottomRight.Name = "rbBottomRight";
			this.rbBottomRight.Size = new System.Drawing.Size(16, 24);
			this.rbBottomRight.TabIndex = 11;
			this.rbBottomRight.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbBottomCenter
						// 
			this.rbBottomCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbBottomCenter.Location = new System.Drawing.Point(104, 144);
			this.rbBottomCenter.Name = "rbBottomCenter";
			this.rbBottomCenter.Size = new System.Drawing.Size(16, 24);
			this.rbBottomCenter.TabIndex = 10;
			this.rbBottomCenter.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbBottomLeft
						// 
			this.rbBottomLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbBottomLeft.Location = new System.Drawing.Point(48, 144);
			this.rbBottomLeft.Name = "rbBottomLeft";
			this.rbBottomLeft.Size = new System.Drawing.Size(16, 24);
			this.rbBottomLeft.TabIndex = 9;
			this.rbBottomLeft.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbRightBottom
						// 
			this.rbRightBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbRightBottom.Location = new System.Drawing.Point(192, 112);
			this.rbRightBottom.Name = "rbRightBottom";
			this.rbRightBottom.Size = new System.Drawing.Size(16, 24);
			this.rbRightBottom.TabIndex = 8;
			this.rbRightBottom.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbRightTop
						// 
			this.rbRightTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbRightTop.Location = new System.Drawing.Point(192, 48);
			this.rbRightTop.Name = "rbRightTop";
			this.rbRightTop.Size = new System.Drawing.Size(16, 24);
			this.rbRightTop.TabIndex = 7;
			this.rbRightTop.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbRightMiddle
						// 
			this.rbRightMiddle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbRightMiddle.Location = new System.Drawing.Point(192, 80);
			this.rbRightMiddle.Name = "rbRightMiddle";
			this.rbRightMiddle.Size = new System.Drawing.Size(16, 24);
			this.rbRightMiddle.TabIndex = 6;
			this.rbRightMiddle.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbLeftBottom
						// 
			this.rbLeftBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbLeftBottom.Location = new System.Drawing.Point(16, 112);
			this.rbLeftBottom.Name = "rbLeftBottom";
			this.rbLeftBottom.Size = new System.Drawing.Size(16, 24);
			this.rbLeftBottom.TabIndex = 5;
			this.rbLeftBottom.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbLeftMiddle
						// 
			this.rbLeftMiddle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbLeftMiddle.Location = new System.Drawing.Point(16, 80);
			this.rbLeftMiddle.Name = "rbLeftMiddle";
			this.rbLeftMiddle.Size = new System.Drawing.Size(16, 24);
			this.rbLeftMiddle.TabIndex = 4;
			this.rbLeftMiddle.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbLeftTop
						// 
			this.rbLeftTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbLeftTop.Location = new System.Drawing.Point(16, 48);
			this.rbLeftTop.Name = "rbLeftTop";
			this.rbLeftTop.Size = new System.Drawing.Size(16, 24);
			this.rbLeftTop.TabIndex = 3;
			this.rbLeftTop.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbTopRight
						// 
			this.rbTopRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbTopRight.Location = new System.Drawing.Point(160, 16);
			this.rbTopRight.Name = "rbTopRight";
			this.rbTopRight.Size = new System.Drawing.Size(16, 24);
			this.rbTopRight.TabIndex = 2;
			this.rbTopRight.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbTopCenter
						// 
			this.rbTopCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbTopCenter.Location = new System.Drawing.Point(104, 16);
			this.rbTopCenter.Name = "rbTopCenter";
			this.rbTopCenter.Size = new System.Drawing.Size(16, 24);
			this.rbTopCenter.TabIndex = 1;
			this.rbTopCenter.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// rbTopLeft
						// 
			this.rbTopLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbTopLeft.Location = new System.Drawing.Point(48, 16);
			this.rbTopLeft.Name = "rbTopLeft";
			this.rbTopLeft.Size = new System.Drawing.Size(16, 24);
			this.rbTopLeft.TabIndex = 0;
			this.rbTopLeft.CheckedChanged += new System.EventHandler(this.PlacementChanged);
						// 
						// cmdParameters
						// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdParameters.Location = new System.Drawing.Point(8, 200);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(208, 23);
			this.cmdParameters.TabIndex = 71;
			this.cmdParameters.Text = "Change All Legend's Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
						// 
						// CodeSamoleLegend
						// 
						this.Name = "CodeSamoleLegend";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.gbPlacement.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}//public class CodeSampleLegend
}//namespace Cylarel.Chart.Demo.Views
