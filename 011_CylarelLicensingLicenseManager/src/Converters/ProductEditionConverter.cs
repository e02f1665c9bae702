/*
 * Maps an edition identifier string to localized display text for WPF bindings. A static
 * constructor fills a lookup table once, keyed by LicenseEditions values and holding UserStrings
 * values. Convert returns an empty string for null, empty, non-string or unknown values.
 * ConvertBack returns null, so the binding only works one way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Cylarel.Licensing.LicenseManager.Converters
{

    public class ProductEditionConverter: IValueConverter
    {
        /// <summary>
        /// Filled by indexer assignment, so if two edition constants held the same value, the later
        /// entry would overwrite the earlier one rather than throw.
        /// </summary>
        static readonly Dictionary<string, string> dictionary;
        static ProductEditionConverter()
        {
            dictionary = new Dictionary<string, string>();
            dictionary[LicenseEditions.Desktop] = UserStrings.Desktop;
            dictionary[LicenseEditions.CompactDesktop] = UserStrings.DesktopCompact;
            dictionary[LicenseEditions.Professional] = UserStrings.Professional;
            dictionary[LicenseEditions.Standard] = UserStrings.Standard;
            dictionary[LicenseEditions.Enterprise] = UserStrings.Enterprise;
            dictionary[LicenseEditions.Server] = UserStrings.Server;
            dictionary[LicenseEditions.Starter] = UserStrings.Starter;
            dictionary[LicenseEditions.Express] = UserStrings.Express;
        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string productEdition = value as string;
            if (string.IsNullOrEmpty(productEdition)) return string.Empty;
            string displayValue = string.Empty;
            // On a miss, TryGetValue sets the out value to null, not to its initial empty string,
            // so the miss case returns string.Empty explicitly below.
            if (dictionary.TryGetValue(productEdition, out displayValue)) return displayValue;
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
