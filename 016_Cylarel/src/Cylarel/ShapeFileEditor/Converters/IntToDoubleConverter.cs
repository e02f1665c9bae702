/*
 * Converts numbers between int and double through System.Convert with the binding culture, passing
 * null through.
 */
using System;
using System.Windows.Data;

namespace Cylarel.ShapeFileEditor.Converters
{
    public class IntToDoubleConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value == null )
            {
                return null;
            }

            return System.Convert.ToDouble( value, culture );
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value == null )
            {
                return null;
            }

            // A double is rounded to the nearest integer with halves going to the even one, e.g.
            // 2.5 gives 2 and 3.5 gives 4; values outside the Int32 range throw OverflowException.
            return System.Convert.ToInt32( value, culture );
        }
    }
}
