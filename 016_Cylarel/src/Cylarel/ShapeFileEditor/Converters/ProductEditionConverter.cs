/*
 * Turns a product edition name into the matching ResourceKeys description, using a table filled
 * once in the static constructor that pairs each of the three edition names with its description.
 * Non-string, empty or unknown values give an empty string, and ConvertBack always returns null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Cylarel.ShapeFileEditor.Resources;
using Cylarel.ShapeFileEditor.Windows;

namespace Cylarel.ShapeFileEditor.Converters
{
    public class ProductEditionConverter : IValueConverter
    {
        private static readonly Dictionary< String, String > edictionVersionDescriptions;

        static ProductEditionConverter()
        {
            ProductEditionConverter.edictionVersionDescriptions = new Dictionary< String, String >();
            // The indexer overwrites, so if two edition names were equal the later description
            // would win; the dictionary's default comparer is ordinal and case-sensitive.
            ProductEditionConverter.edictionVersionDescriptions[ResourceKeys.FirstEditionName] = ResourceKeys.FirstEditionDescription;
            ProductEditionConverter.edictionVersionDescriptions[ResourceKeys.SecondEditionName] = ResourceKeys.SecondEditionDescription;
            ProductEditionConverter.edictionVersionDescriptions[ResourceKeys.ThirdEditionName] = ResourceKeys.ThirdEditionDescription;
        }

        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            var editionVersion = value as String;
            string description;
            if( String.IsNullOrEmpty( editionVersion ) )
                return String.Empty;
            if( ProductEditionConverter.edictionVersionDescriptions.TryGetValue( editionVersion, out description ) )
                return description;
            return String.Empty;
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            return null;
        }
    }
}
