/*
 * Convert unwraps a SolidColorBrush to its Color and passes every other value through unchanged;
 * ConvertBack wraps a Color in a new SolidColorBrush.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Cylarel.ShapeFileEditor.Converters
{
    /// <summary>
    /// Convert<see cref="Color"/> To <see cref="Brush"/>
    /// </summary>
    public class ColorToBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value is SolidColorBrush )
                return( value as SolidColorBrush ).Color;
            return value;
        }

        public object ConvertBack( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // The value must be a boxed Color: another type throws InvalidCastException, and null
            // throws NullReferenceException.
            return new SolidColorBrush( ( Color )value );
        }

        #endregion
    }
}
