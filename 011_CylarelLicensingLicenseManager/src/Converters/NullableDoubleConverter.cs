/*
 * Turns bound text into a nullable double using the binding culture, and ConvertBack formats a
 * double back, giving an empty string for null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Cylarel.Licensing.LicenseManager.Converters
{
    public class NullableDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double g;
            // A non-string value also lands here, because the as-cast yields null, so it converts
            // to null.
            if(string.IsNullOrEmpty(value as string))
                return null;
            
            // Text that does not parse, such as "12x", is returned unchanged instead of null.
            return double.TryParse(value as string, NumberStyles.Float, culture.NumberFormat, out g) ? g : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null ? ((double)value).ToString(culture.NumberFormat) : string.Empty;
        }

        #endregion
    }

}
