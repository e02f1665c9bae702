/*
 * Edits the axis look of the chart's scale and grid: the axis color, the axis width and the tick
 * length, all stored as attributes of the ScaleAndGrid element under the Layout node. InitiateView
 * finds or creates that element. It passes the element to the color editor and loads both numbers,
 * with m_bInitMode set so that the change events raised by these assignments are ignored. After
 * that, one shared handler serves all three controls. It applies the color editor's changes,
 * writes both numbers back as attributes and calls ValueChanged.
 */
#region using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.IO;

using Cylarel.Chart.Parameters;

#endregion using

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// CodeSampleSGAxis is intended to allow for demonstratable experimentation with the axis attributes of the scale and grid
	/// </summary>
	public class CodeSampleSGAxis : CodeSampleBase
	{

		#region Class Members and Attributes

		#region Member Controls
		/// <summary>
		/// The designer gives axis width a minimum of 1. Neither control sets a maximum, so the
		/// NumericUpDown default range applies to values loaded from the document.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudTickLength;
		private System.Windows.Forms.Label label1;
		private Cylarel.Chart.Parameters.ColorView cvAxisColor;
		private System.Windows.Forms.NumericUpDown nudAxisWidth;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		#endregion

		#region Private members and constants

		/// <summary>
		/// ScaleAndGrid element used by the change handler. It is set only by InitiateView.
		/// </summary>
		private XmlElement m_xScaleAndGrid = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#endregion Class Members and Attributes

		#region Constructors
		public CodeSampleSGAxis()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The picture is added only when the resource stream is found.
			Stream stream = ResourceLoader.GetFileStream("ScaleAndGrid.png");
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

		#region Component designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nudTickLength = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.cvAxisColor = new Cylarel.Chart.Parameters.ColorView();
			this.nudAxisWidth = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).BeginInit();
			this.SuspendLayout();
						// 
						// pnlInformation
						// 
			this.pnlInformation.Name = "pnlInformation";
						// 
						// pnlParameters
						// 
			this.pnlParameters.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.nudTickLength,
                                                                                        this.label1,
                                                                                        this.cvAxisColor,
                                                                                        this.nudAxisWidth,
                                                                                        this.label16,
                                                                                        this.label14});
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
						// nudTickLength
						// 
			this.nudTickLength.Location = new System.Drawing.Point(96, 112);
			this.nudTickLength.Name = "nudTickLength";
			this.nudTickLength.Size = new System.Drawing.Size(80, 20);
			this.nudTickLength.TabIndex = 77;
			this.nudTickLength.ValueChanged += new System.EventHandler(this.cvAxisColor_UpdateChart);
						// 
						// label1
						// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(16, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 80;
			this.label1.Text = "Tick Length:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						// 
						// cvAxisColor
						// 
			this.cvAxisColor.AutoScroll = true;
			this.cvAxisColor.ColorAttribute = "AxisColor";
			this.cvAxisColor.Location = new System.Drawing.Point(8, 24);
			this.cvAxisColor.Name = "cvAxisColor";
			this.cvAxisColor.Size = new System.Drawing.Size(224, 56);
			this.cvAxisColor.TabIndex = 75;
			this.cvAxisColor.UpdateChart += new Cylarel.Chart.Parameters.UpdateChartDelegate(this.cvAxisColor_UpdateChart);
						// 
						// nudAxisWidth
						// 
			this.nudAxisWidth.Location = new System.Drawing.Point(96, 88);
			this.nudAxisWidth.Minimum = new System.Decimal(new int[] {
                                                                        1,
                                                                        0,
                                                                        0,
                                                                        0});
			this.nudAxisWidth.Name = "nudAxisWidth";
			this.nudAxisWidth.Size = new System.Drawing.Size(80, 20);
			this.nudAxisWidth.TabIndex = 76;
			this.nudAxisWidth.Value = new System.Decimal(new int[] {
                                                                       1,
                                                                       0,
                                                                       0,
                                                                       0});
			this.nudAxisWidth.ValueChanged += new System.EventHandler(this.cvAxisColor_UpdateChart);
						// 
						// label16
						// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label16.Location = new System.Drawing.Point(16, 88);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 20);
			this.label16.TabIndex = 79;
			this.label16.Text = "Axis Width:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						// 
						// label14
						// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label14.Location = new System.Drawing.Point(16, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 78;
			this.label14.Text = "Axis Color:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
						// 
						// CodeSampleSGAxis
						// 
						this.Name = "CodeSampleSGAxis";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).EndInit();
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

			// Requires a Layout element in the document; otherwise the next line throws on null.
			XmlElement xLayout = (XmlElement )m_xmlChart.SelectSingleNode("//Layout");
			m_xScaleAndGrid = (XmlElement )xLayout.SelectSingleNode("ScaleAndGrid");

			if(m_xScaleAndGrid == null) // Not from XML file but when creating new document
			{
				m_xScaleAndGrid = (XmlElement )xLayout.AppendChild(m_xmlChart.CreateElement("ScaleAndGrid"));
			}//if(m_xScaleAndGrid == null)

			// The color editor works on the same ScaleAndGrid element, under its AxisColor
			// attribute.
			cvAxisColor.InitiateView(m_xScaleAndGrid, null, false);
			// 2 and 10 are the fallbacks passed to GetInteger when reading AxisWidth and
			// TickLength. A result outside a control's range makes the Value assignment throw.
			nudAxisWidth.Value =			ResourceLoader.GetInteger(m_xScaleAndGrid.GetAttribute("AxisWidth"), 2);
			nudTickLength.Value =			ResourceLoader.GetInteger(m_xScaleAndGrid.GetAttribute("TickLength"), 10);

			m_bInitMode = false;
		}//InitiateView
		#endregion Methods requested by CodeSampleBase abstract class

		#region Event and Control handlers
		/// <summary>
		/// Handles ValueChanged from both numeric controls and UpdateChart from the color editor.
		/// Any single change rewrites all three settings. For example, raising width to 3 with tick
		/// length 10 stores AxisWidth="3" and TickLength="10".
		/// </summary>
		private void cvAxisColor_UpdateChart(object sender, System.EventArgs e)
		{
			if(!m_bInitMode)
			{
				cvAxisColor.ApplyChanges();
				m_xScaleAndGrid.SetAttribute("AxisWidth",  nudAxisWidth.Value.ToString());
				m_xScaleAndGrid.SetAttribute("TickLength",  nudTickLength.Value.ToString());
				ValueChanged(cvAxisColor, null);
			}//if(!m_bInitMode)
		}

		#endregion Event Handlers and Control Handlers
		#endregion Methods
	}//public class CodeSampleSGAxis
}//namespace Cylarel.Chart.Demo.Views
