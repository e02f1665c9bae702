/*
 * Declares delegates for font-change notifications and for chart update requests, which take the
 * standard sender and EventArgs pair.
 */
namespace Cylarel.Chart.Parameters
{
	#region Delegates and Enumerations
	public delegate void FontChangedEventHandler( object sender, FontChangedEventArgs e ) ;
	public delegate void UpdateChartDelegate( object sender, System.EventArgs e );
	#endregion
}
