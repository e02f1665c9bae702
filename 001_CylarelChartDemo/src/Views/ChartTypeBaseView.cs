using System;
using System.Xml;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Cylarel.Chart.TreeView;
using Cylarel.TreeView;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views {
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;

	public partial class ChartTypeBaseView: DemoBaseView {
		protected ChartType m_eChartType = ChartType.Column;

		//Constructor 


	public ChartTypeBaseView() {
			// Required for Windows Form Designer support
			InitializeComponent();

			tscMain.TopToolStripPanelVisible = false;
			tscMain.RightToolStripPanelVisible = false;
			tscMain.BottomToolStripPanelVisible = true;
		}

		// implements the process of initiating a new view, applying the xml node
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, Boolean abFromRefresh) {
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);

			//Also get the image of the default chart type
			if (m_ImageList.Count == 0 && !abFromRefresh) {
				if (mxViewData.HasAttribute("ChartType")) {
					// The chart icon comes from the chart library's assembly, looked up by the
					// chart type's enum name.
					ResourceManager loRes = new ResourceManager("Cylarel.Chart.Properties.Resources", typeof(ChartControl).Assembly);

					// An absent or unparsable ChartType value is ignored, leaving the chart type
					// as it was, Column by default.
					try { m_eChartType = (ChartType) Enum.Parse(typeof(ChartType), mxViewData.GetAttribute("ChartType")); }
					catch { }

					// Runs only on the first non-refresh initiation with an empty image list, so
					// the icon is added once.
					m_ImageList.Add((Bitmap) loRes.GetObject(m_eChartType.ToString()));
				}
			}
		}

		/// <summary>
		/// Category labels show clock times only for the two date-time chart kinds; all other kinds
		/// reset to the plain value.
		/// </summary>
		public override void BeforeShowView(Boolean abFromRefresh) {
			base.BeforeShowView(abFromRefresh);

			//Check if we need to expand the settings for time charts
			if (m_eChartType == ChartType.DateTimeSeries || m_eChartType == ChartType.DateTimeArea)
				m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format = "{0:hh:mm}";
			else
				m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format = "{0}";
		}

		// overriven method once the view is shown.
		public override void ShowView(XmlElement axElement, TreeNode aoTreeNode, Boolean abFromRefresh) {
			base.ShowView(axElement, aoTreeNode, abFromRefresh);

			m_MainForm.m_ChartControl.ContextMenuEnabled = false;
			// The 3D toolbar buttons follow the current chart type each time the view is shown.
			m_MainForm.tsbParameters3D.Visible = Cylarel.Chart.Layouts.Layout.TypeIs3D(m_eChartType);
			m_MainForm.tsbTransformation.Visible = Cylarel.Chart.Layouts.Layout.TypeIs3D(m_eChartType);

			m_MainForm.tscMain.TopToolStripPanelVisible = false;
			m_MainForm.tscMain.RightToolStripPanelVisible = false;
			m_MainForm.tscMain.BottomToolStripPanelVisible = true;
			m_MainForm.scChart.Panel2Collapsed = true;
		}


		//Get/set methods
		public override String ViewName {
			// Throws if the dictionary holds no entry for the current chart type.
			get { return m_dctChartTypes[m_eChartType]; }
		}
	}
}
