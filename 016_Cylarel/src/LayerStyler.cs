using System;
using System.Windows.Media;
using Cylarel.MapShapeData.Load;
using Telerik.Windows.Controls.Map;

/// <summary>
/// Gives a new layer its own colours, so layers can be told apart on the map.
/// </summary>
internal static class LayerStyler
{
    private static readonly Random random = new Random();

    /// <summary>
    /// The shape fill gets a random half-transparent colour with an opaque outline of the same
    /// colour; the selected fill is the same colour, more opaque.
    /// </summary>
    internal static void ApplyRandomFills(LayerInfo layerInfo)
    {
        byte red = (byte)random.Next(256);
        byte green = (byte)random.Next(256);
        byte blue = (byte)random.Next(256);

        layerInfo.ShapeFill = new MapShapeDataFill { FillColor = Color.FromArgb(100, red, green, blue), StrokeColor = Color.FromRgb(red, green, blue), StrokeThickness = 2 };
        layerInfo.SelectedFill = new MapShapeDataFill { FillColor = Color.FromArgb(180, red, green, blue), StrokeColor = Color.FromRgb(red, green, blue), StrokeThickness = 3 };
    }
}
