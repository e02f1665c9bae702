/*
 * Holds one settings component for each chart type that has its own settings, and exposes each one
 * through a property. The base class resets, loads, writes, links to regions and disposes them,
 * walking the array that the constructor fills, so the typed fields and that array name the same
 * objects.
 */
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Settings of each chart type that has its own, each under its own child element.
	/// </summary>
	public class ChartSpecific : ComposedLayoutComponent
	{
		/// <summary>
		/// Each field is assigned once, inside the array built by the constructor, and never
		/// replaced, so a property always returns the object the base class loads and saves.
		/// </summary>
		private Area m_oArea;
		private Bubble m_oBubble;
		private CircularGauge m_oCircularGauge;
		private Column m_oColumn;
		private Doughnut m_oDoughnut;
		private FinancialBar m_oFinancialBar;
		private Funnel m_oFunnel;
		private JapaneseCandlestick m_oJapaneseCandlestick;
		private Kagi m_oKagi;
		private Line m_oLine;
		private Pie m_oPie;
		private Pie3D m_oPie3D;
		private Pyramid m_oPyramid;
		private Pyramid3D m_oPyramid3D;
		private Renko m_oRenko;
		private StepLine m_oStepLine;

		public ChartSpecific(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			// The array order is the order in which the children are reset, loaded, written and
			// disposed; a child left out would still be reachable through its property but would
			// never be loaded or saved.
			m_aoComponents = new BaseLayoutComponent[]
			{
				m_oArea = new Area(aoChartControl, this),
				m_oBubble = new Bubble(aoChartControl, this),
				m_oCircularGauge = new CircularGauge(aoChartControl, this),
				m_oColumn = new Column(aoChartControl, this),
				m_oDoughnut = new Doughnut(aoChartControl, this),
				m_oFinancialBar = new FinancialBar(aoChartControl, this),
				m_oFunnel = new Funnel(aoChartControl, this),
				m_oJapaneseCandlestick = new JapaneseCandlestick(aoChartControl, this),
				m_oKagi = new Kagi(aoChartControl, this),
				m_oLine = new Line(aoChartControl, this),
				m_oPie = new Pie(aoChartControl, this),
				m_oPie3D = new Pie3D(aoChartControl, this),
				m_oPyramid = new Pyramid(aoChartControl, this),
				m_oPyramid3D = new Pyramid3D(aoChartControl, this),
				m_oRenko = new Renko(aoChartControl, this),
				m_oStepLine = new StepLine(aoChartControl, this)
			};
		}

		internal override string XmlElementName
		{
			get { return "ChartSpecific"; }
		}

		/// <summary>
		/// No attributes of its own: the "ChartSpecific" element carries only its children's
		/// elements.
		/// </summary>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
		}

		#region Properties
		public Area Area { get { return m_oArea; } }
		public Bubble Bubble { get { return m_oBubble; } }
		public CircularGauge CircularGauge { get { return m_oCircularGauge; } }
		public Column Column { get { return m_oColumn; } }
		public Doughnut Doughnut { get { return m_oDoughnut; } }
		public FinancialBar FinancialBar { get { return m_oFinancialBar; } }
		public Funnel Funnel { get { return m_oFunnel; } }
		public JapaneseCandlestick JapaneseCandlestick { get { return m_oJapaneseCandlestick; } }
		public Kagi Kagi { get { return m_oKagi; } }
		public Line Line { get { return m_oLine; } }
		public Pie Pie { get { return m_oPie; } }
		public Pie3D Pie3D { get { return m_oPie3D; } }
		public Pyramid Pyramid { get { return m_oPyramid; } }
		public Pyramid3D Pyramid3D { get { return m_oPyramid3D; } }
		public Renko Renko { get { return m_oRenko; } }
		public StepLine StepLine { get { return m_oStepLine; } }
		#endregion
	}
}
