/*
 * Converts a brush to display text. A SolidColorBrush gives its color in #AARRGGBB form, e.g.
 * opaque red becomes "#FFFF0000"; any other brush gives its own ToString text, and null gives
 * null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Cylarel.ShapeFileEditor.Converters
{
    /// <summary>
    /// Convert<see cref="Brush"/> to String
    /// </summary>
    public class BrushToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value == null )
                return null;
            if( value is SolidColorBrush )
            {
                Color c = ( value as SolidColorBrush ).Color;
                return c.ToString();
            }
            return value.ToString();
        }

        public object ConvertBack( object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Conversion back always throws, so any binding using this converter must be one-way.
            throw new NotSupportedException();
        }

        #endregion
    }
}
