/*
 * Provides the parameter-editor panel for a chart's "Chart Specific" XML node, and it works mainly
 * through its context menu. Each Add item calls the inherited AddTreeNode with a fixed child
 * element name, such as "Area", "Line" or "Pie3D". The Delete item removes the view's own node.
 * EnableContextMenu checks mxViewData for existing children so that an item cannot add a second
 * child of the same name. The panel has no editable fields of its own, and its icon comes from an
 * embedded resource.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Cylarel.Drawing3D;
	using Cylarel.Chart.Layouts;

	public class ChartSpecificView : ParametersBaseView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddArea;
		private System.Windows.Forms.MenuItem miAddLine;
		private System.Windows.Forms.MenuItem miAddStepLine;
		private System.Windows.Forms.MenuItem miAddPie3D;
		private System.Windows.Forms.MenuItem miAddPyramid3D;
		/// <summary>
		/// Its text "-" makes WinForms draw this item as a separator line between the Add items and
		/// the Delete item.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteChartSpecific;
		private System.Windows.Forms.MenuItem miAddFinancialBar;
		private System.Windows.Forms.MenuItem miAddJapaneseCandleStick;
		private System.Windows.Forms.MenuItem miAddBubble;
		private System.Windows.Forms.MenuItem miAddDoughnut;
		private System.ComponentModel.IContainer components = null;

		public ChartSpecificView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The icon is added to m_Images only when the resource stream is found, so a missing
			// "ChartSpecific.png" leaves the list without this image and does not throw.
			System.IO.Stream istream = ResourceLoader.GetFileStream("ChartSpecific.png");
			if (istream != null)
			{
				m_Images.Add(System.Drawing.Image.FromStream(istream));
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddArea = new System.Windows.Forms.MenuItem();
			this.miAddFinancialBar = new System.Windows.Forms.MenuItem();
			this.miAddJapaneseCandleStick = new System.Windows.Forms.MenuItem();
			this.miAddLine = new System.Windows.Forms.MenuItem();
			this.miAddStepLine = new System.Windows.Forms.MenuItem();
			this.miAddPie3D = new System.Windows.Forms.MenuItem();
			this.miAddPyramid3D = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteChartSpecific = new System.Windows.Forms.MenuItem();
			this.miAddDoughnut = new System.Windows.Forms.MenuItem();
			this.miAddBubble = new System.Windows.Forms.MenuItem();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.miAddArea,
                                                                                    this.miAddBubble,
                                                                                    this.miAddDoughnut,
                                                                                    this.miAddFinancialBar,
                                                                                    this.miAddJapaneseCandleStick,
                                                                                    this.miAddLine,
                                                                                    this.miAddStepLine,
                                                                                    this.miAddPie3D,
                                                                                    this.miAddPyramid3D,
                                                                                    this.menuItem1,
                                                                                    this.miDeleteChartSpecific});
			// 
			// miAddArea
			// 
			this.miAddArea.Index = 0;
			this.miAddArea.Text = "Add Area";
			this.miAddArea.Click += new System.EventHandler(this.miAddArea_Click);
			// 
			// miAddFinancialBar
			// 
			this.miAddFinancialBar.Index = 3;
			this.miAddFinancialBar.Text = "Add Financial Bar";
			this.miAddFinancialBar.Click += new System.EventHandler(this.miAddFinancialBar_Click);
			// 
			// miAddJapaneseCandleStick
			// 
			this.miAddJapaneseCandleStick.Index = 4;
			this.miAddJapaneseCandleStick.Text = "Add Japanese CandleStick";
			this.miAddJapaneseCandleStick.Click += new System.EventHandler(this.miAddJapaneseCandleStick_Click);
			// 
			// miAddLine
			// 
			this.miAddLine.Index = 5;
			this.miAddLine.Text = "Add Line";
			this.miAddLine.Click += new System.EventHandler(this.miAddLine_Click);
			// 
			// miAddStepLine
			// 
			this.miAddStepLine.Index = 6;
			this.miAddStepLine.Text = "Add Step Line";
			this.miAddStepLine.Click += new System.EventHandler(this.miAddStepLine_Click);
			// 
			// miAddPie3D
			// 
			this.miAddPie3D.Index = 7;
			this.miAddPie3D.Text = "Add Pie 3D";
			this.miAddPie3D.Click += new System.EventHandler(this.miAddPie3D_Click);
			// 
			// miAddPyramid3D
			// 
			this.miAddPyramid3D.Index = 8;
			this.miAddPyramid3D.Text = "Add Pyramid 3D";
			this.miAddPyramid3D.Click += new System.EventHandler(this.miAddPyramid3D_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 9;
			this.menuItem1.Text = "-";
			// 
			// miDeleteChartSpecific
			// 
			this.miDeleteChartSpecific.Index = 10;
			this.miDeleteChartSpecific.Text = "Delete Chart Specific";
			this.miDeleteChartSpecific.Click += new System.EventHandler(this.miDeleteChartSpecific_Click);
			// 
			// miAddDoughnut
			// 
			this.miAddDoughnut.Index = 2;
			this.miAddDoughnut.Text = "Add Doughnut";
			this.miAddDoughnut.Click += new System.EventHandler(this.miAddDoughnut_Click);
			// 
			// miAddBubble
			// 
			this.miAddBubble.Index = 1;
			this.miAddBubble.Text = "Add Bubble";
			this.miAddBubble.Click += new System.EventHandler(this.miAddBubble_Click);
			// 
			// ChartSpecificView
			// 
			this.ContextMenu = this.cmMain;
			this.Name = "ChartSpecificView";
			this.Size = new System.Drawing.Size(150, 30);
		}
		#endregion

		public override void EnableContextMenu()
		{
			base.EnableContextMenu();
			// An Add item is enabled only while mxViewData has no child with that exact element
			// name. For example, once a "Line" child exists, "Add Line" is greyed out. Bubble and
			// Doughnut are not checked here.
			miAddArea.Enabled = mxViewData.SelectSingleNode("Area") == null;
			miAddFinancialBar.Enabled = mxViewData.SelectSingleNode("FinancialBar") == null;
			miAddJapaneseCandleStick.Enabled = mxViewData.SelectSingleNode("JapaneseCandlestick") == null;
			miAddLine.Enabled = mxViewData.SelectSingleNode("Line") == null;
			miAddStepLine.Enabled = mxViewData.SelectSingleNode("StepLine") == null;
			miAddPie3D.Enabled = mxViewData.SelectSingleNode("Pie3D") == null;
			miAddPyramid3D.Enabled = mxViewData.SelectSingleNode("Pyramid3D") == null;
		}

		public override string ViewName
		{
			get
			{
				return "Chart Specific";
			}
		}

		private void miAddArea_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Area", null);
		}

		private void miAddFinancialBar_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("FinancialBar", null);
		}

		private void miAddJapaneseCandleStick_Click(object sender, System.EventArgs e)
		{
			// The element name "JapaneseCandlestick" uses a lower-case "s" and must match the name
			// tested in EnableContextMenu exactly, or the menu item would never be disabled.
			AddTreeNode("JapaneseCandlestick", null);
		}

		private void miAddLine_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Line", null);
		}

		private void miAddStepLine_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("StepLine", null);
		}

		private void miAddPie3D_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Pie3D", null);
		}

		private void miAddPyramid3D_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Pyramid3D", null);
		}

		private void miAddBubble_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Bubble", null);	
		}

		private void miAddDoughnut_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Doughnut", null);
		
		}

		private void miDeleteChartSpecific_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}
	}
}
