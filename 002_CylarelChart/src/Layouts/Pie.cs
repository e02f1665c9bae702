using System.Windows;
using System.Windows.Markup;
using System.Globalization;
using System.Xml;
using System.Web;
namespace Cylarel.Chart.Layouts {
	public class Pie : BaseLayoutComponent { 
		private double m_dMinAngle;

		public Pie(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) {
		}
		public override void SetDefaults() {
			m_dMinAngle = 0;
		}
		override internal string XmlElementName {
			get { return "Pie"; }
		}
		public override void GetLayoutProperties(XmlElement axLayoutElement) {
			axLayoutElement.SetAttribute("MinAngle", m_dMinAngle.ToString(CultureInfo.InvariantCulture));
		}
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
			switch (aeXmlLoadMode) {
				case XmlLoadMode.Overload:
					if (axLayoutElement.HasAttribute("MinAngle"))
						m_dMinAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
					break;

				case XmlLoadMode.Override:
				case XmlLoadMode.OverrideAttributes:
					// In override modes the value is always replaced, even when the attribute is
					// absent, while Overload keeps the current value.
					m_dMinAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
					break;

				default:
					break;
			}
		}
		
		/// <summary>
		/// Gets or sets the MinAngle for the Pie chart.  MinAngle is the minimum angle (in degrees) that any pie slice will get.
		/// </summary>
		public double MinAngle {
			get { return m_dMinAngle; }
			set {
				m_dMinAngle = value;
				// The chart is redrawn before listeners are notified.
				this.UpdateChart();

				this.OnPropertyChanged("MinAngle");
			}
		}
	}
}
