using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using System.IO;
using Cylarel.TreeView;

namespace Cylarel.Chart.Parameters
{
	using XmlTreeView = Cylarel.Chart.TreeView.XmlTreeView;
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;
	using Band = Cylarel.Chart.Toolbar.Band;
	using BandRegion = Cylarel.Chart.Toolbar.BandRegion;
	/// <summary>
	/// Preview panel drawing every Band child of a CategoryBands or ValueBands element side by
	/// side.
	/// </summary>
	public class BandsView : ParametersBaseView
	{
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddBand;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miDeleteBands;
		private System.Windows.Forms.PictureBox pbBands;
		private System.ComponentModel.IContainer components = null;
		
		public BandsView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Stream bandsImage = ResourceLoader.GetFileStream("Bands.png");
			if (bandsImage != null)
				m_Images.Add(Image.FromStream(bandsImage));

			// Initialize be bitmap to avoid errors when the control
			// is resised (resize causes massive calls to ShowView)
			this.pbBands.Image = new Bitmap(pbBands.Width, pbBands.Height);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddBand = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miDeleteBands = new System.Windows.Forms.MenuItem();
			this.pbBands = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
				{
					this.miAddBand,
					 this.menuItem2,
					 this.miDeleteBands});
			// 
			// miAddBand
			// 
			this.miAddBand.Index = 0;
			this.miAddBand.Text = "Add Band";
			this.miAddBand.Click += new System.EventHandler(this.miAddBand_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// miDeleteBands
			// 
			this.miDeleteBands.Index = 2;
			this.miDeleteBands.Text = "Delete";
			this.miDeleteBands.Click += new System.EventHandler(this.miDeleteBands_Click);
			// 
			// pbBands
			// 
			this.pbBands.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbBands.Location = new System.Drawing.Point(0, 0);
			this.pbBands.Name = "pbBands";
			this.pbBands.Size = new System.Drawing.Size(600, 296);
			this.pbBands.TabIndex = 0;
			this.pbBands.TabStop = false;
			this.pbBands.Resize += new System.EventHandler(this.pbBands_Resize);
			// 
			// BandsView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pbBands});
			this.Name = "BandsView";
			this.Size = new System.Drawing.Size(600, 296);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);

			// Any element name other than CategoryBands is treated as value bands.
			if (axElement.LocalName == "CategoryBands")
				this.miDeleteBands.Text = "Delete Category Bands";
			else
				this.miDeleteBands.Text = "Delete Value Bands";
		}

		public override string ViewName
		{
			get
			{
				if (this.mxViewData.LocalName == "CategoryBands")
					return "Category Bands";
				else
					return "Value Bands";
			}
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);

			//If we are being called from a refresh, DON'T update the bitmap
			if  (!abFromRefresh)
			{
				//Constuct the bitmap representation
				XmlNodeList xBands = mxViewData.SelectNodes("Band");
				// With no bands the previous bitmap is left as it was.
				if (xBands.Count > 0)
				{
					//We have to clone our Bands data and then apply the changes
					//because the user could the changed something and they won't
					//be applied yet
					XmlElement xClone = (XmlElement)mxViewData.CloneNode(true);
					XmlTreeView moTree = (XmlTreeView)this.moTreeNode.TreeView;
					// Pending edits from child views are applied first so the preview shows values
					// that are not yet saved.
					moTree.ApplyChanges(this.moTreeNode, false, new int[]{1});

					//Get our graphics
					Graphics oGraph = Graphics.FromImage(pbBands.Image);
					//Clear out any previous background 
					oGraph.Clear(Cylarel.Chart.Layouts.Charts.TransparentColor);
					//Get our chart parameters for the license
					ChartParameters oParameters = this.GetChartParameters();
					ChartControl oChart = oParameters.Chart;

					// Integer division: a 600 pixel box with 7 bands gives 85 pixels each, leaving
					// a 5 pixel strip at the right.
					int nWidth = pbBands.Width / xBands.Count;
					int nNumCreated = 0;

					// Bands are drawn left to right in document order, each offset by its index
					// times the slice width.
					foreach (XmlElement xBand in xBands)
					{
						//Create a band based on the band xml
						Band oBand = new Band(xBand, null);
						//Create our band region wrapper
						BandRegion band = new BandRegion(oChart.License, null, new Size(nWidth, pbBands.Height), oBand);
						//Prepare our bitmap (the actual bitmap of our band is created in the region
						band.Prepare();
						//Get the region of the band bitmap
						Region region = BandRegion.GetInternalRegion(band.RegionBitmap);
						//Fill the region
						BandRegion.Fill(band, region, oBand.Fill);
						//Draw the band bitmap next to the previous ones
						oGraph.DrawImage(band.RegionBitmap, new Point(nWidth * nNumCreated++, 0) );
				
					}
					oGraph.Dispose();

                    // Restores the theme data from the clone taken before ApplyChanges.
                    Cylarel.Chart.Layouts.Layout.CopyTheme(xClone, this.mxViewData);
				}
				
			}
		}

		private void pbBands_Resize(object sender, System.EventArgs e)
		{
			// The bitmap is recreated at the new size before redrawing, because ShowView draws
			// into the existing image and a stale size would clip or stretch the preview.
			if (pbBands.Width <= 0 || pbBands.Height <= 0)
				return;
			Image oOldImage = this.pbBands.Image;
			this.pbBands.Image = new Bitmap(pbBands.Width, pbBands.Height);
			if (oOldImage != null)
				oOldImage.Dispose();
			ShowView(mxViewData, false);
		}

		private void miAddBand_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Band", null);
		}

		private void miDeleteBands_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}
	}
}
