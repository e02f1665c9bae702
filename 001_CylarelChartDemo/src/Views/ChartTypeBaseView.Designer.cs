using System.Resources;
using System.Windows.Forms;

using Cylarel.Chart.TreeView;
using Cylarel.TreeView;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views {
	public partial class ChartTypeBaseView : DemoBaseView {
		#region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			this.pnlParamters = new Panel();
			this.pnlChart = new Panel();
			// 
			// pnlParamters: a chart type's own parameters, above the chart's panel
			// 
			this.pnlParamters.Dock = DockStyle.Top;
			this.pnlParamters.Name = "pnlParamters";
			// 
			// pnlChart
			// 
			this.pnlChart.Dock = DockStyle.Fill;
			this.pnlChart.Name = "pnlChart";
			this.tscMain.ContentPanel.Controls.Add(this.pnlChart);
			this.tscMain.ContentPanel.Controls.Add(this.pnlParamters);
		}

		protected Panel pnlParamters;
		protected Panel pnlChart;
		#endregion

		#endregion
	}
}
