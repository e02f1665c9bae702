/*
 * Provides the editor view for a chart grid's band list. The view's title is looked up as a
 * resource string from the property name the node represents. The one context-menu item adds a new
 * band to the Grid that owns the list. Setup follows a fixed order: the designer builds the
 * controls, the band image is registered, and then the controls are handed to the base view's
 * SetEvents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.TreeView;
using Cylarel.TreeView;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for BandListView.
	/// </summary>
	public class BandListView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip cmsMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddBand;

		/// <summary>
		/// InitializeComponent must run before SetEvents, or this.Controls would still be empty
		/// when it is handed over.
		/// </summary>
		public BandListView()
		{
			InitializeComponent();
			m_ImageList.Add(Global.Bands);
			SetEvents(this.Controls);
		}

        public override string ViewName
        {
			get
			{
				// With no tree node the base title is used; otherwise the node's property name
				// plus "View" is the resource key, e.g. "CategoryBands" gives "CategoryBandsView".
				if(moTreeNode != null)
				{
					ObjectPropertyTreeNodeProperties oData;
					oData = (ObjectPropertyTreeNodeProperties)moTreeNode.Tag;
					return Chart.ResourceManager.GetString(oData.PropertyName + "View");
				}
				else
					return base.ViewName;
			}
		}

		/// <summary>
		/// The list's own node supplies the property name and its parent node supplies the Grid;
		/// nothing is added if either node is missing or the parent's data is not a Grid.
		/// </summary>
		private void tsmiAddBand_Click(object sender, System.EventArgs e)
		{
			if(moTreeNode != null)
			{
				ObjectPropertyTreeNodeProperties oData = (ObjectPropertyTreeNodeProperties)moTreeNode.Tag;
				string sPropertyName = oData.PropertyName;
				System.Windows.Forms.TreeNode oNode = moTreeNode.Parent;
				if(oNode != null)
				{
					oData = (ObjectPropertyTreeNodeProperties)oNode.Tag;
					if(oData.TreeNodeData is Grid)
					{
						Grid oGrid = (Grid)oData.TreeNodeData;
						Band oBand = null;
						// Any property name other than "CategoryBands" creates a value band.
						if(sPropertyName == "CategoryBands")
							oBand = oGrid.AddCategoryBand();
						else
							oBand = oGrid.AddValueBand();
						AddNewProperty(oBand, null, null);
					}
				}
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandListView));
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddBand = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddBand});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            // 
            // tsmiAddBand
            // 
            this.tsmiAddBand.Name = "tsmiAddBand";
            resources.ApplyResources(this.tsmiAddBand, "tsmiAddBand");
            this.tsmiAddBand.Click += new System.EventHandler(this.tsmiAddBand_Click);
            // 
            // BandListView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Name = "BandListView";
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
