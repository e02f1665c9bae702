namespace Cylarel.Chart
{
	/// <summary>
	/// A delegate to encapsulate DrillDown events.
	/// </summary>
	public delegate  void DrillDownEventHandler(object sender, DrillDownRoutedEventArgs aoEventArgs);
}
