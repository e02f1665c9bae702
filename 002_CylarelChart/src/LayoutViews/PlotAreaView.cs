/*
 * Editor panel for a plot area that embeds one FillView for the area's fill. InitiateView
 * registers an existing fill as a child view backed by that FillView, or disables the view when
 * there is no data or no fill. ShowView re-evaluates that enabled state each time the panel is
 * shown.
 */
namespace Cylarel.Chart.LayoutViews
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Cylarel.Chart.Layouts;

	/// <summary>
	/// Summary description for PlotAreaView.
	/// </summary>
	public class PlotAreaView : Cylarel.Chart.LayoutViews.LayoutBaseView
	{
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The only child view, created in InitializeComponent with Tag "Fill".
		/// </summary>
		private Cylarel.Chart.LayoutViews.FillView m_FillView;
		private System.Windows.Forms.ContextMenuStrip cmsMain;
		
		#region ===== Consrtuctor and Destructor  =====
		public PlotAreaView()
		{
			this.InitializeComponent();
			this.m_ImageList.Add(Resources.Images.PlotArea);
			this.SetEvents(this.Controls);
		}
		#endregion
		#region ===== LayoutBaseView Members =====
		public override void InitiateView(object oData, System.Windows.Forms.TreeNode treeNode, bool bIsDefault)
		{
			base.InitiateView (oData, treeNode, bIsDefault);
			PlotArea oSource = (PlotArea)this.m_oViewData;
			// Disabled when either the plot area data or its fill is null.
			if(oSource != null && oSource.Fill != null)
				this.m_dctChildView[oSource.Fill] = new Cylarel.TreeView.DataViewDef(this.m_FillView);
			else this.m_FillView.Enabled = false;
		}

		public override void ShowView(object oData, System.Windows.Forms.TreeNode treeNode, bool bIsDefault)
		{
			base.ShowView (oData, treeNode, bIsDefault);
			PlotArea oSource = (PlotArea)this.m_oViewData;
			// Requires m_oViewData to be a non-null PlotArea, since it is cast and dereferenced
			// here without a check.
			this.m_FillView.Enabled = oSource.Fill != null;	
		}
		
		public override string ViewName
		{
			get
			{
				return Resources.Messages.ResourceManager.GetString("PlotAreaView");
			}
		}
		#endregion
		#region ==== Dispose ====
		protected override void Dispose( bool disposing )
		{
			// The components container owns cmsMain, so disposing it releases the context menu.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotAreaView));
			this.m_FillView = new Cylarel.Chart.LayoutViews.FillView();
			this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// m_FillView
			// 
			this.m_FillView.FormMenuStrip = null;
			this.m_FillView.FormToolStrip = null;
			this.m_FillView.HelpUrl = null;
			resources.ApplyResources(this.m_FillView, "m_FillView");
			this.m_FillView.Name = "m_FillView";
			this.m_FillView.Tag = "Fill";
			// 
			// cmsMain
			// 
			this.cmsMain.Name = "cmsMain";
			resources.ApplyResources(this.cmsMain, "cmsMain");
			// 
			// PlotAreaView
			// 
			resources.ApplyResources(this, "$this");
			this.ContextMenuStrip = this.cmsMain;
			this.Controls.Add(this.m_FillView);
			this.Name = "PlotAreaView";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
