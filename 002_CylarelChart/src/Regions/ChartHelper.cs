using System.Windows;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// The chart helper GraphRegion runs over a graph it builds: each layer before its chart
	/// region is made, and the whole chart once every region exists. It hands both on to the
	/// helper it was given; GraphRegion gives none, so its charts are drawn from their layers as
	/// they are. A program that loads a chart's data itself (the SmartChartDesigner's data tab)
	/// builds it over the control's charts and hands each source through PrepareData.
	/// </summary>
	public class ChartHelper : IChartHelper
	{
		private IChartHelper m_oHelper;

		public ChartHelper(License aoLicense, Layouts.Chart aoChart, Size aoSize, IChartHelper aoHelper)
		{
			m_oHelper = aoHelper;
		}

		public ChartHelper(License aoLicense, Layouts.Charts aoCharts)
		{
		}

		/// <summary>
		/// Gives the source to load into a chart. It is the source itself: the chart reads its
		/// values through it, so what the caller writes into it (or into the XML it re-reads)
		/// reaches the chart.
		/// </summary>
		public Data.IChartDataSource PrepareData(Data.IChartDataSource aoDataSource)
		{
			return aoDataSource;
		}

		public void Preprocess(Layer aoLayer)
		{
			if (m_oHelper != null)
			{
				m_oHelper.Preprocess(aoLayer);
			}
		}

		public void PostProcess(Layer aoLayer)
		{
			if (m_oHelper != null)
			{
				m_oHelper.PostProcess(aoLayer);
			}
		}

		public void PostProcess()
		{
			if (m_oHelper != null)
			{
				m_oHelper.PostProcess();
			}
		}
	}
}
