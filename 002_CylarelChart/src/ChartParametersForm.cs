using System.Xml;
using System.Windows.Forms;

namespace Cylarel.Chart
{
	/// <summary>
	/// Window of the parameters panel (ChartParameters) for a chart: the panel's OK and Cancel
	/// close it.
	/// </summary>
	public class ChartParametersForm : Form
	{
		private ChartParameters chartParameters;

		public ChartParametersForm()
		{
			this.chartParameters = new ChartParameters();
			this.chartParameters.Dock = DockStyle.Fill;
			this.chartParameters.Name = "chartParameters";
			this.ClientSize = this.chartParameters.Size;
			this.Controls.Add(this.chartParameters);
			this.AcceptButton = this.chartParameters.OKButton;
			this.CancelButton = this.chartParameters.CancelButton;
			this.Text = "Chart Parameters";
		}

		/// <summary>
		/// The layout edited (see ChartParameters.ChartLayout).
		/// </summary>
		public XmlElement ChartLayout
		{
			get { return chartParameters.ChartLayout; }
			set { chartParameters.ChartLayout = value; }
		}

		/// <summary>
		/// The chart the edits are applied to.
		/// </summary>
		public WinForms.ChartControl Chart
		{
			get { return chartParameters.Chart; }
			set { chartParameters.Chart = value; }
		}
	}
}
