using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for ChartSpecificView.
	/// </summary>
	public class ChartSpecificView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This view has no controls of its own. It only supplies an icon and a title for the
		/// chart-specific node.
		/// </summary>
		public ChartSpecificView()
		{
			InitializeComponent();
			m_ImageList.Add(Global.ChartSpecific);
			SetEvents(this.Controls);
		}

        public override string ViewName
        {
			get
			{
				return Chart.ResourceManager.GetString("ChartSpecificView");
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
		}
		#endregion
	}
}
