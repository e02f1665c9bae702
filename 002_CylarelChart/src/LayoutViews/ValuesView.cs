/*
 * Shows the chart's values node. It offers only its image, a title read from the "ValuesView"
 * resource key, and an empty context menu.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for ValuesView.
	/// </summary>
	public class ValuesView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// No menu items are added to it, so the context menu it supplies is empty.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip cmsMain;

		/// <summary>
		/// The image is registered after the designer setup, and SetEvents receives the resulting
		/// control collection.
		/// </summary>
		public ValuesView()
		{
			InitializeComponent();
			m_ImageList.Add(Global.Values);
			SetEvents(this.Controls);
		}

        public override string ViewName
        {
			get
			{
					return Chart.ResourceManager.GetString("ValuesView");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuesView));
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // cmsMain
            // 
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            // 
            // ValuesView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Name = "ValuesView";
            this.ResumeLayout(false);

		}
		#endregion

	}
}
