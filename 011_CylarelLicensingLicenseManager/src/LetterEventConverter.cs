/*
 * Converts an integer to a LetterEvent and back for WPF data binding by a plain cast. Neither
 * method throws: a failed cast hands the input back unchanged.
 */
using System;
using System.Windows.Data;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.LicenseManager
{
    [ValueConversion(typeof(int), typeof(LetterEvent))]
    public class LetterEventConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                return (LetterEvent)value;
            }
            catch (Exception) { }
            // Reached only when the cast threw, so the binding gets the value as it came.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                return (int) value;
            }
            catch (Exception) { }
            return value;
        }
    }
}
