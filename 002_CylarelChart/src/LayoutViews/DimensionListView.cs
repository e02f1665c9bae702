/*
 * Shows the dimensions of a DimensionList as a two-column list and lets the user add new
 * dimensions from a context menu. InitiateView records whether the list runs in the category or
 * the series direction. That choice then picks the tree image index, the row icons and the view
 * title. ShowView refills the list from the data each time it is shown, and the menu item appends
 * an unnamed dimension before passing it to AddNewProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.TreeView;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for DimensionListView.
	/// </summary>
	public class DimensionListView : LayoutBaseView
	{
		/// <summary>
		/// Stays -1 until InitiateView sees a non-null DimensionList; afterwards it is 0 for
		/// Category and 1 for any other direction.
		/// </summary>
		private int mnDirectionImageIndex = -1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvDimensions;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chTitle;
		private System.Windows.Forms.ImageList m_ilMain;
		private System.Windows.Forms.ContextMenuStrip cmsMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddDimension;

		/// <summary>
		/// The two images go in the order category, then series, matching the 0 and 1 values used
		/// for mnDirectionImageIndex.
		/// </summary>
		public DimensionListView()
		{
			InitializeComponent();
			m_ImageList.Add(Global.Categories);
			m_ImageList.Add(Global.SeriesList);
			SetEvents(this.Controls);
		}

		/// <summary>
		/// The base call runs first because it is what sets m_oViewData, which is read right after.
		/// </summary>
		public override void InitiateView(object oData, System.Windows.Forms.TreeNode oNode, bool bDirty)
		{
			base.InitiateView(oData, oNode, bDirty);
			DimensionList oDims = (DimensionList)m_oViewData;
			if(oDims != null)
				mnDirectionImageIndex = (oDims.Direction == DimensionDirection.Category) ? 0 : 1;
		}
		/// <summary>
		/// The rows are rebuilt from scratch on each call, so changes made elsewhere appear the
		/// next time the view is shown.
		/// </summary>
		public override void ShowView(object oData, System.Windows.Forms.TreeNode oNode, bool bDirty)
		{
			base.ShowView(oData, oNode, bDirty);

            DimensionList lDims = (DimensionList)m_oViewData;
            if (lDims != null)
            {
                lvDimensions.Items.Clear();
                foreach (Dimension dim in lDims)
                {
                    ListViewItem lsvi = new ListViewItem(dim.Name);
                    // Index 0 or 1 selects the first or second image in m_ilMain, the list's
                    // SmallImageList.
                    lsvi.ImageIndex = (lDims.Direction == DimensionDirection.Category) ? 0 : 1;
                    // A null or empty title leaves the row with only its name column filled.
                    if (dim.Title != null && !string.IsNullOrEmpty(dim.Title.ToString()))
                        lsvi.SubItems.Add(dim.Title.ToString());
                    lvDimensions.Items.Add(lsvi);
                }
            }
		}

        /// <summary>
        /// The title follows the same direction test, choosing between the "CategoriesView" and
        /// "SeriesListView" resource keys.
        /// </summary>
        public override string ViewName
        {
			get
			{
				DimensionList oDims = (DimensionList)m_oViewData;
				if(oDims != null) 
					return Chart.ResourceManager.GetString((oDims.Direction == DimensionDirection.Category) ? 
						"CategoriesView" : "SeriesListView");
				else
					return base.ViewName;
			}
		}

		/// <summary>
		/// All four image-index overrides return the same value, so the tree icon does not change
		/// when the node is selected or expanded.
		/// </summary>
		public override int UnselectedImageIndex
		{
			get
			{
				return mnDirectionImageIndex;
			}
		}

		public override int SelectedImageIndex
		{
			get
			{
				return mnDirectionImageIndex;
			}
		}

		public override int ExpandedUnselectedImageIndex
		{
			get
			{
				return mnDirectionImageIndex;
			}
		}

		public override int ExpandedSelectedImageIndex
		{
			get
			{
				return mnDirectionImageIndex;
			}
		}

		private void tsmiAddDimension_Click(object sender, System.EventArgs e)
		{
			DimensionList oDims = (DimensionList)m_oViewData;
			// The new dimension is created with a null name; the cast fixes which AddDimension
			// overload receives the null.
			Dimension oDim = oDims.AddDimension((string)null);
			AddNewProperty(oDim, null, null);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionListView));
            this.lvDimensions = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.m_ilMain = new System.Windows.Forms.ImageList(this.components);
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddDimension = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDimensions
            // 
            this.lvDimensions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chTitle});
            resources.ApplyResources(this.lvDimensions, "lvDimensions");
            this.lvDimensions.FullRowSelect = true;
            this.lvDimensions.Name = "lvDimensions";
            this.lvDimensions.SmallImageList = this.m_ilMain;
            this.lvDimensions.UseCompatibleStateImageBehavior = false;
            this.lvDimensions.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chTitle
            // 
            resources.ApplyResources(this.chTitle, "chTitle");
            // 
            // m_ilMain
            // 
            this.m_ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilMain.ImageStream")));
            this.m_ilMain.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilMain.Images.SetKeyName(0, "Category.png");
            this.m_ilMain.Images.SetKeyName(1, "Series.png");
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddDimension});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            // 
            // tsmiAddDimension
            // 
            this.tsmiAddDimension.Name = "tsmiAddDimension";
            resources.ApplyResources(this.tsmiAddDimension, "tsmiAddDimension");
            this.tsmiAddDimension.Click += new System.EventHandler(this.tsmiAddDimension_Click);
            // 
            // DimensionListView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.lvDimensions);
            this.Name = "DimensionListView";
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
