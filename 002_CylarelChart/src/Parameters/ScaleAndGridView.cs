/*
 * Edits axis color, axis width and tick length for a scale-and-grid layout and hosts its optional
 * Scale and Grid child views. On first load, InitiateView reads the attributes into the controls
 * and attaches each child view only when its XML element exists. Control events push changes
 * straight to the live ScaleAndGrid layout element, and ApplyChanges writes the control values
 * into mxViewData. The context menu offers to add each child while it is missing, and ShowView
 * updates which child panels are enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	public class ScaleAndGridView : ParametersBaseView
	{
		public ScaleAndGridView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("ScaleAndGrid.png");
			if (loStream != null)
			{
				m_Images.Add(Image.FromStream(loStream));
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.nudAxisWidth = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.cvAxisColor = new ColorView();
			this.label1 = new System.Windows.Forms.Label();
			this.nudTickLength = new System.Windows.Forms.NumericUpDown();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddScale = new System.Windows.Forms.MenuItem();
			this.miAddGrid = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteScaleAndGrid = new System.Windows.Forms.MenuItem();
			this.scaleView = new ScaleView();
			this.gridView = new GridView();
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).BeginInit();
			this.SuspendLayout();
			// 
			// nudAxisWidth
			// 
			this.nudAxisWidth.Location = new System.Drawing.Point(432, 8);
			this.nudAxisWidth.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.nudAxisWidth.Name = "nudAxisWidth";
			this.nudAxisWidth.Size = new System.Drawing.Size(80, 20);
			this.nudAxisWidth.TabIndex = 2;
			this.nudAxisWidth.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nudAxisWidth.ValueChanged += new System.EventHandler(this.nudAxisWidth_ValueChanged);
			this.nudAxisWidth.Leave += new System.EventHandler(this.nudTickLength_ValueChanged);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label16.Location = new System.Drawing.Point(352, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 20);
			this.label16.TabIndex = 72;
			this.label16.Text = "Axis Width:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label14.Location = new System.Drawing.Point(8, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 48);
			this.label14.TabIndex = 71;
			this.label14.Text = "Axis Color:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cvAxisColor
			// 
			this.cvAxisColor.AutoScroll = true;
			this.cvAxisColor.ColorAttribute = "AxisColor";
			this.cvAxisColor.DataChanged = false;
			this.cvAxisColor.Location = new System.Drawing.Point(128, 0);
			this.cvAxisColor.Name = "cvAxisColor";
			this.cvAxisColor.Size = new System.Drawing.Size(224, 56);
			this.cvAxisColor.TabIndex = 1;
			this.cvAxisColor.ValueChanged += new Cylarel.Chart.Parameters.ColorView.ColorChangedEventHandler(this.cvAxisColor_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(352, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 74;
			this.label1.Text = "Tick Length:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudTickLength
			// 
			this.nudTickLength.Location = new System.Drawing.Point(432, 32);
			this.nudTickLength.Name = "nudTickLength";
			this.nudTickLength.Size = new System.Drawing.Size(80, 20);
			this.nudTickLength.TabIndex = 3;
			this.nudTickLength.ValueChanged += new System.EventHandler(this.nudTickLength_ValueChanged);
			this.nudTickLength.Leave += new System.EventHandler(this.nudTickLength_ValueChanged);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddScale,
																				   this.miAddGrid,
																				   this.menuItem1,
																				   this.miDeleteScaleAndGrid});
			// 
			// miAddScale
			// 
			this.miAddScale.Index = 0;
			this.miAddScale.Text = "Add Scale";
			this.miAddScale.Click += new System.EventHandler(this.miAddScale_Click);
			// 
			// miAddGrid
			// 
			this.miAddGrid.Index = 1;
			this.miAddGrid.Text = "Add Grid";
			this.miAddGrid.Click += new System.EventHandler(this.miAddGrid_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// miDeleteScaleAndGrid
			// 
			this.miDeleteScaleAndGrid.Index = 3;
			this.miDeleteScaleAndGrid.Text = "Delete Scale && Grid";
			this.miDeleteScaleAndGrid.Click += new System.EventHandler(this.miDeleteScaleAndGrid_Click);
			// 
			// scaleView
			// 
			this.scaleView.AutoScroll = true;
			this.scaleView.DataChanged = false;
			this.scaleView.Location = new System.Drawing.Point(0, 64);
			this.scaleView.Name = "scaleView";
			this.scaleView.Size = new System.Drawing.Size(448, 48);
			this.scaleView.TabIndex = 75;
			// 
			// gridView
			// 
			this.gridView.AutoScroll = true;
			this.gridView.DataChanged = false;
			this.gridView.Location = new System.Drawing.Point(0, 112);
			this.gridView.Name = "gridView";
			this.gridView.Size = new System.Drawing.Size(632, 176);
			this.gridView.TabIndex = 76;
			// 
			// ScaleAndGridView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.gridView);
			this.Controls.Add(this.scaleView);
			this.Controls.Add(this.nudTickLength);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cvAxisColor);
			this.Controls.Add(this.nudAxisWidth);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label14);
			this.Name = "ScaleAndGridView";
			this.Size = new System.Drawing.Size(664, 288);
			((System.ComponentModel.ISupportInitialize)(this.nudAxisWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTickLength)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region TreeViewControl Overrides

		/// <summary>
		/// Initiate view data. It is called once at chart load.  
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;
			if (!abFromRefresh)
			{
				// The color control reads its AxisColor attribute, set in the designer, from the
				// same element.
				cvAxisColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				// NumericUpDown throws ArgumentOutOfRangeException for values outside
				// Minimum..Maximum. No Maximum is set, so the range is 1..100 here and 0..100 for
				// tick length; the defaults 2 and 10 fall inside.
				nudAxisWidth.Value = ResourceLoader.GetInteger(axElement.GetAttribute("AxisWidth"), 2);

				nudTickLength.Value = ResourceLoader.GetInteger(axElement.GetAttribute("TickLength"), 10);

				XmlElement loElement = null;
	
				// scale
				loElement = (XmlElement)axElement.SelectSingleNode("Scale");

				if (loElement == null)
				{
					scaleView.Enabled = false;
				}
				else
				{
					scaleView.Enabled = true;
					// The child view is registered with AddChildView only when its element exists;
					// a missing Scale leaves the panel disabled.
					AddChildView(scaleView, loElement);
				}
			
				// grid
				loElement = (XmlElement)axElement.SelectSingleNode("Grid");

				if (loElement == null)
				{
					gridView.Enabled = false;
				}
				else
				{
					gridView.Enabled = true;
					AddChildView(gridView, loElement);
				}
			}
			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();

			// only one child is possible, so if there is one child, then disable the having children
			XmlElement loElement = null;

			// scale
			loElement = (XmlElement) mxViewData.SelectSingleNode("Scale");
			miAddScale.Enabled = loElement == null;

			// grid
			loElement = (XmlElement) mxViewData.SelectSingleNode("Grid");
			miAddGrid.Enabled = loElement == null;
		}

		/// <summary>
		/// Shows view for the given XML element.
		/// </summary>
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);
			// Children may have been added or deleted since load, so enablement is worked out
			// again from the element each time the view is shown.
			scaleView.Enabled = axElement.SelectSingleNode("Scale") == null? false:true;
			gridView.Enabled =  axElement.SelectSingleNode("Grid") == null? false:true;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			cvAxisColor.ApplyChanges();
			// The color control writes its own attribute first; width and tick length are then
			// stored from the controls' current values.
			mxViewData.SetAttribute("AxisWidth", nudAxisWidth.Value.ToString());

			mxViewData.SetAttribute("TickLength", nudTickLength.Value.ToString());
		}

		public override string ViewName 
		{ 
			get {return "Scale & Grid";}
		}

		#endregion

		#region Private Methods
		private void miAddScale_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Scale", this.scaleView);
		}

		private void miAddGrid_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Grid", this.gridView);
		}

		private void miDeleteScaleAndGrid_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void cvAxisColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			ScaleAndGrid loRender = (ScaleAndGrid)GetLayoutElement();
			if (loRender != null)
			{
				// The event's color is rebuilt as a System.Windows.Media.Color by copying its
				// alpha, red, green and blue bytes. For example, opaque red, A=255 R=255 G=0 B=0,
				// maps across channel for channel.
				loRender.AxisColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void nudAxisWidth_ValueChanged(object sender, System.EventArgs e)
		{
			ScaleAndGrid loRender = (ScaleAndGrid)GetLayoutElement();
			if (loRender != null)
			{
				// The cast from decimal truncates any fraction toward zero, so a value of 3.7
				// would give a width of 3.
				loRender.AxisWidth = (int)nudAxisWidth.Value;
			}
		}

		private void nudTickLength_ValueChanged(object sender, System.EventArgs e)
		{
			ScaleAndGrid loRender = (ScaleAndGrid)GetLayoutElement();
			if (loRender != null)
			{
				// The Leave events of both numeric controls are also wired to this handler, so
				// leaving either one sends the tick length again.
				loRender.TickLength = (int)nudTickLength.Value;
			}
		}

		#endregion

		#region Private Members
		private System.Windows.Forms.NumericUpDown nudAxisWidth;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		private ColorView cvAxisColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudTickLength;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddScale;
		private System.Windows.Forms.MenuItem miAddGrid;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteScaleAndGrid;

		private ScaleView scaleView;
		private GridView gridView;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
#endregion
	}
}
