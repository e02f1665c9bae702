/*
 * Event data for a drill-down: a routed event that carries the category and series dimensions of
 * the element, set once in the constructor and read-only after.
 */
using System.Windows;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart
{
	/// <summary>
	/// The element asked for details: its category and series.
	/// </summary>
	public class DrillDownRoutedEventArgs : RoutedEventArgs
	{
		private Dimension m_oCategory;
		private Dimension m_oSeries;

		public DrillDownRoutedEventArgs(RoutedEvent aoRoutedEvent, Dimension aoCategory, Dimension aoSeries)
			: base(aoRoutedEvent)
		{
			m_oCategory = aoCategory;
			m_oSeries = aoSeries;
		}

		public Dimension Category
		{
			get { return m_oCategory; }
		}

		public Dimension Series
		{
			get { return m_oSeries; }
		}
	}
}
