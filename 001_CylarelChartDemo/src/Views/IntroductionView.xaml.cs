/*
 * A demo view whose only logic is in its ViewDefinition setter: it loads the definition's chart
 * data and themes into the assigned chart control, then draws.
 */
using System.Xml;
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Interaction logic for IntroductionView.xaml
	/// </summary>
	public partial class IntroductionView : System.Windows.Controls.UserControl, IDemoView
	{
		#region Variables
		private ChartControl m_oChartControl;
		private XmlElement m_xViewDefinition;

		#endregion Variables

		public IntroductionView()
		{
			this.InitializeComponent();
		}

		#region Properties

		public ChartControl ChartControl
		{
			get
			{
				return m_oChartControl;
			}
			set
			{
				m_oChartControl = value;
			}
		}

		public XmlElement ViewDefinition
		{
			get
			{
				return m_xViewDefinition;
			}
			set
			{
				// ChartControl must be set first: the helper calls do nothing on a null control,
				// but Draw is called on it directly.
				m_xViewDefinition = value;
				DemoViewHelper.LoadData(m_oChartControl, m_xViewDefinition);
				DemoViewHelper.LoadThemes(m_oChartControl, m_xViewDefinition);
				m_oChartControl.Draw();
			}
		}

		#endregion Properties
	}
}
