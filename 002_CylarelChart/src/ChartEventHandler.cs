/*
 * Declares the delegate signatures for chart, command and data-reload callbacks, and an enum
 * choosing a horizontal or vertical split.
 */
using System.Xml;
using System.Windows.Forms;


namespace Cylarel.Chart
{
	#region Delegates and Enumerations
	public delegate bool ChartEventHandler( ChartControl chart );
	public delegate bool CommandEventHandler( object sender, CommandEventArgs e );
	public delegate bool ReloadDataDelegate( XmlElement axChartDocumentElement );

	public enum SplitType
	{
		Horizontal,
		Vertical
	}
	#endregion

}
