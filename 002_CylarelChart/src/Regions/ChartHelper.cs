using System.Windows;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// The chart helper GraphRegion runs over a graph it builds: each layer before its chart
	/// region is made, and the whole chart once every region exists. It hands both on to the
	/// helper it was given; GraphRegion gives none, so its charts are drawn from their layers as
	/// they are.
	/// </summary>
	internal class ChartHelper : IChartHelper
	{
		private IChartHelper m_oHelper;

		public ChartHelper(License aoLicense, Layouts.Chart aoChart, Size aoSize, IChartHelper aoHelper)
		{
			m_oHelper = aoHelper;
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
