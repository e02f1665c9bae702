/*
 * Carries a routed event together with the layout component it concerns. The component is set once
 * in the constructor and can only be read back afterwards, since there is no setter.
 */
using System.Windows;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart
{
	/// <summary>
	/// The layout component whose change is reported.
	/// </summary>
	public class RoutedLayoutChangedEventArgs : RoutedEventArgs
	{
		private BaseLayoutComponent m_oLayoutComponent;

		public RoutedLayoutChangedEventArgs(RoutedEvent aoRoutedEvent, BaseLayoutComponent aoLayoutComponent)
			: base(aoRoutedEvent)
		{
			m_oLayoutComponent = aoLayoutComponent;
		}

		public BaseLayoutComponent LayoutComponent
		{
			get { return m_oLayoutComponent; }
		}
	}
}
