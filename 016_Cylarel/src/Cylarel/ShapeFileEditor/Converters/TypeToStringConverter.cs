using System;
using System.Windows.Data;

namespace Cylarel.ShapeFileEditor.Converters
{
    /// <summary>
    /// Converts between a type name string and its short name. The reverse direction assumes the
    /// type lives in the System.Windows namespace.
    /// </summary>
    public class TypeToStringConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value != null )
            {
                // Type.GetType needs a resolvable name; for an unknown one it returns null and
                // .Name throws.
                return Type.GetType( value.ToString() ).Name;
            }
            return null;
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value != null )
            {
                return Type.GetType( "System.Windows." + value.ToString() );
            }
            return null;
        }
    }
}
