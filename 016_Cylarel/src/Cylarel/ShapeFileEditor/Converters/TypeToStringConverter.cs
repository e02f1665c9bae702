/*
 * Converts between type names and Type objects. Convert turns a full name such as
 * "System.Windows.Media.Brush" into its short name "Brush". ConvertBack prefixes "System.Windows."
 * to a name such as "Media.Brush" and returns the Type itself. Both give null for null or
 * unresolved names.
 */
using System;
using System.Windows.Data;

namespace Cylarel.ShapeFileEditor.Converters
{
    public class TypeToStringConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value != null )
            {
                // The name is looked up in the core library and the loaded assemblies; an
                // unknown one yields null.
                Type type = FindType( value.ToString() );
                return type != null ? type.Name : null;
            }
            return null;
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value != null )
            {
                return FindType( "System.Windows." + value.ToString() );
            }
            return null;
        }

        private static Type FindType( string name )
        {
            Type type = Type.GetType( name );
            if( type != null )
            {
                return type;
            }
            // When Type.GetType misses, loaded assemblies are tried in the order GetAssemblies
            // returns them, so the first one defining the name wins.
            foreach( System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
            {
                type = assembly.GetType( name );
                if( type != null )
                {
                    return type;
                }
            }
            return null;
        }
    }
}
