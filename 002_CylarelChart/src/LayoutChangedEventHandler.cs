namespace Cylarel.Chart
{
	/// <summary>
	/// A delegate to encapsulate LayoutChanged events.
	/// </summary>
	public delegate void LayoutChangedEventHandler(object sender, RoutedLayoutChangedEventArgs aoEventArgs);
}
