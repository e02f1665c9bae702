/*
 * Maps a DbfEncodingProxy to the entry of ShapeFileExportSettingsWindow.CodePages whose IntValue
 * equals the proxy's Driver byte, giving null when none matches, and maps an entry back to its
 * encoding.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Cylarel.CommonUI;
using Cylarel.ShapeFileEditor.Windows;

namespace Cylarel.ShapeFileEditor.Converters
{
    public class IntToDbfEncodingConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            if( value == null )
                return null;

            var encoding = value as DbfEncodingProxy;
            
            return ShapeFileExportSettingsWindow.CodePages.Where( entry => (Int32)entry.IntValue == encoding.Driver ).FirstOrDefault();
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            if( value == null )
                return null;

            var entry = value as EnumerationValue;

            // The entry's value is narrowed to a byte before the driver lookup; in the default
            // unchecked context only the low eight bits remain, e.g. 300 becomes 44.
            return DbfFileWrapper.GetDbfEncodingByDriver( (Byte)(Int32)entry.IntValue );
        }
    }
}
