/*
 * Converts between date strings and DateTime values for WPF bindings. Convert parses a string with
 * the exact StringConstant.DateFormat into a DateTime, or formats a DateTime for display with the
 * binding parameter or Messages.short_date. ConvertBack formats a DateTime back into a string with
 * StringConstant.DateFormat or the parameter.
 */
using System;
using Cylarel.Licensing.LicenseManager.Resources;
using System.Windows.Data;
using System.Globalization;

namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>
    /// date time string converter
    /// </summary>
    [ValueConversion ( typeof ( string ), typeof ( DateTime ) )]
    class DateTimeStringConverter : IValueConverter
    {
        /// <summary>
        /// convertor for CLR value of string to gui display string
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert ( object value, Type targetType, object parameter, CultureInfo culture )
        {
            DateTime date;
            if ( value != null && value is String )
            {
                try
                {
                    // A null format provider makes ParseExact use the current culture; an empty or
                    // mismatched string throws and is turned into null, so no exception reaches
                    // the binding.
                    date = DateTime.ParseExact ( (string)value, StringConstant.DateFormat, null );
                }
                catch
                {
                    return null;
                }
                return date;
            }
            else
                if ( value is DateTime )
                {
                    date = (DateTime)value;
                    // A non-string parameter becomes null through the as cast, and
                    // DateTime.ToString(null) falls back to the general format.
                    string pa = parameter == null ? Messages.short_date : parameter as string;
                    return date.ToString ( pa );
                }
            // Null and any other type convert to null.
            return null;
        }

        public object ConvertBack ( object value, Type targetType, object parameter, CultureInfo culture )
        {
            DateTime date;
            if ( value != null && value is DateTime )
            {
                date = (DateTime)value;
                var pa = parameter == null ? StringConstant.DateFormat : parameter as string;
                return date.ToString ( pa );
            }
            // Null or a non-DateTime value gives an empty string rather than null.
            return string.Empty;
        }
    }
}
