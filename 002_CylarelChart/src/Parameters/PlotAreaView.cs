using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Panel for the plot area. Its only child is an optional Fill element, which is edited in the
	/// embedded fillView.
	/// </summary>
	public class PlotAreaView : ParametersBaseView
	{
		public PlotAreaView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("PlotArea.png");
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
			this.fillView = new FillView();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddFill = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miDeletePlotArea = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// fillView
			// 
			this.fillView.AutoScroll = true;
			this.fillView.Location = new System.Drawing.Point(0, 0);
			this.fillView.Name = "fillView";
			this.fillView.Size = new System.Drawing.Size(672, 296);
			this.fillView.TabIndex = 0;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddFill,
																				   this.menuItem3,
																				   this.miDeletePlotArea});
			// 
			// miAddFill
			// 
			this.miAddFill.Index = 0;
			this.miAddFill.Text = "Add Fill";
			this.miAddFill.Click += new System.EventHandler(this.miAddFill_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// miDeletePlotArea
			// 
			this.miDeletePlotArea.Index = 2;
			this.miDeletePlotArea.Text = "Delete Plot Area";
			this.miDeletePlotArea.Click += new System.EventHandler(this.miDeletePlotArea_Click);
			// 
			// PlotAreaView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.fillView);
			this.Name = "PlotAreaView";
			this.Size = new System.Drawing.Size(672, 296);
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

			// On refresh the child view keeps its own data, so fillView is bound only on the first
			// load.
			if (abFromRefresh)
			{
				// the data will be provide independantly
				return;
			}

			XmlElement loElement = (XmlElement)axElement.SelectSingleNode("Fill");

			// Without a Fill element, fillView stays disabled and is not bound to any element.
			if (loElement == null)
			{
				fillView.Enabled = false;
				return;
			}
			else
			{
				fillView.Enabled = true;
			}

			if (!abFromRefresh)
			{
				AddChildView(fillView, loElement);
			}
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();

			// only one child is possible, so if there is one child, then disable the having children
			XmlElement loElement = null;

			// fill
			loElement = (XmlElement) mxViewData.SelectSingleNode("Fill");
			// Add Fill is offered only while no Fill exists, which keeps at most one Fill under
			// the plot area.
			miAddFill.Enabled = loElement == null;
		}

		/// <summary>
		/// Shows view for the given XML element.
		/// </summary>
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);
			// The state is re-checked each time the panel is shown, because Fill may have been
			// added or deleted through the menus since load.
			fillView.Enabled = axElement.SelectSingleNode("Fill") == null? false:true;
		}

		public override string ViewName
		{
			get { return "Plot Area"; }
		}
		#endregion

		#region Private Methods
		private void miAddFill_Click(object sender, System.EventArgs e)
		{
			// Passing fillView binds the new Fill node to the embedded panel rather than to a
			// separate view.
			AddTreeNode("Fill", this.fillView);
		}

		private void miDeletePlotArea_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		#endregion
		#region Private members
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddFill;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem miDeletePlotArea;
		private FillView fillView;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
