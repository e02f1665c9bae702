/*
 * Contract for demo views: the host assigns the chart control first, then the view's XML
 * definition.
 */
using System.Xml;
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Chart.Demo.Views
{
	public interface IDemoView
	{
		#region Properties

		ChartControl ChartControl
		{
			get;
			set;
		}

		XmlElement ViewDefinition 
		{
			get;
			set;
		}
		#endregion Properties
	}
}
