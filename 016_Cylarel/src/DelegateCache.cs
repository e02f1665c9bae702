using System.Windows;
using Cylarel.MapShapeData.Load;
using Telerik.Windows.Controls.Map;

/// <summary>
/// Shared predicates over the map's items, created once.
/// </summary>
internal sealed class DelegateCache
{
    internal static readonly DelegateCache Instance = new DelegateCache();

    private DelegateCache()
    {
    }

    /// <summary>
    /// True for the visualization layer of the project's active layer.
    /// </summary>
    internal bool IsLayerActive(FrameworkElement element)
    {
        var layerInfo = element.DataContext as LayerInfo;
        return element is VisualizationLayer && layerInfo != null && layerInfo.IsActive;
    }
}
