/*
 * Shows an object's runtime type name, localized when possible. The short name, e.g. "List`1" for
 * a List<int>, is looked up as a key in the TypeNames resources, and a non-empty entry replaces
 * it. Otherwise the raw name is returned, null gives null, and conversion back throws.
 */
using System;
using System.Windows.Data;
using Cylarel.ShapeFileEditor.Resources;

namespace Cylarel.ShapeFileEditor.Converters
{
    [ValueConversion( typeof( Object ), typeof( String ) )]
    public class ObjectToTypeConverter : IValueConverter
    {
        public Object Convert( Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture )
        {
            var returnValue = value == null ? null : value.GetType().Name;
            if( !String.IsNullOrEmpty( returnValue ) )
            {
                var localizedValue = TypeNames.ResourceManager.GetString( returnValue );
                if( !String.IsNullOrEmpty( localizedValue ) )
                {
                    returnValue = localizedValue;
                }
            }
            return returnValue;
        }

        public Object ConvertBack( Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture )
        {
            throw new InvalidOperationException();
        }
    }
}
