/*
 * Turns a Customer entity into display text for WPF bindings, with the converter parameter
 * choosing the format. With no parameter, or an unrecognized one, it shows Name. "FullName" joins
 * salutation, first name and last name with spaces. "Address" joins address, city, both region
 * names and postcode with semicolons. A non-Customer value gives null, and ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;

namespace Cylarel.Licensing.LicenseManager
{
    [ValueConversion(typeof(Customer), typeof(string))]
    class CustomerEntityConverter : IValueConverter
    {
        const string FullNameParameter = "FullName";
        const string AddressParameter = "Address";

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Customer entity = value as Customer;
            if (entity == null) return null;
            string displayValue = entity.Name;
            string format = parameter as string;
            if (format == null) return displayValue;

            if (format == FullNameParameter)
            {
                string salutaion = entity.Salutation ?? string.Empty;
                string firstName = entity.FirstName ?? string.Empty;
                string lastName = entity.LastName ?? string.Empty;
                // Null parts become empty, and Trim removes only the outer spaces: a null
                // salutation, "Ann" and "Lee" give " Ann Lee", trimmed to "Ann Lee", but a missing
                // first name leaves a double space inside.
                displayValue = string.Concat(salutaion, " ", firstName, " ", lastName).Trim();
            }
            else if (format == AddressParameter)
            {
                string address = entity.Address ?? string.Empty;
                string City = entity.City ?? string.Empty;
                string CountryRegion = string.Empty;
                // The related entity may be null, and so may its Name, so both cases fall back to
                // an empty string.
                if (entity.CountryRegion != null) CountryRegion = entity.CountryRegion.Name ?? string.Empty;
                string Country1 = string.Empty;
                if (entity.Country1 != null) Country1 = entity.Country1.Name ?? string.Empty;
                string PostCode = entity.PostCode ?? string.Empty;
                // Empty parts still keep their separators: with only City "Oslo" set, the result
                // is "; Oslo; ; ; ", which Trim reduces to "; Oslo; ; ;".
                displayValue = string.Concat(address, "; ", City, "; ", CountryRegion, "; ", Country1, "; ", PostCode).Trim();
            }
            return displayValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
