/*
 * A WPF binding converter declared for Purchase-to-string conversion. Convert returns null for
 * every input, so a bound target receives no value, and ConvertBack throws, so only bindings that
 * never write back can use it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;

[ValueConversion(typeof(Purchase),typeof(string))]
class PurchaseConverter : IValueConverter
{

    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion
}
