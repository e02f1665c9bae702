namespace Cylarel.MapShapeData.Load.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;
    using Telerik.Windows.Controls.Map;

    /// <summary>
    /// Turns the stored fill of a layer (colours and stroke settings) into the brushes the map layer
    /// draws with. A missing fill stays null.
    /// </summary>
    public class MapShapeDataFillConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fill = value as MapShapeDataFill;
            if (fill == null)
            {
                return null;
            }

            return new MapShapeFill
            {
                Fill = new SolidColorBrush(fill.FillColor),
                Stroke = new SolidColorBrush(fill.StrokeColor),
                StrokeThickness = fill.StrokeThickness,
                StrokeDashArray = fill.StrokeDashArray != null ? new DoubleCollection(fill.StrokeDashArray) : null,
                StrokeDashCap = fill.StrokeDashCap,
                StrokeDashOffset = fill.StrokeDashOffset,
                StrokeEndLineCap = fill.StrokeEndLineCap,
                StrokeLineJoin = fill.StrokeLineJoin,
                StrokeMiterLimit = fill.StrokeMiterLimit,
                StrokeStartLineCap = fill.StrokeStartLineCap
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
