/*
 * A one-way WPF converter that turns the data service's Version entity into System.Version, so
 * bindings can use the standard version type and its formatting.
 */
using System;
using System.Windows.Data;

namespace Cylarel.Licensing.LicenseManager
{
    [ValueConversion(typeof(Cylarel.Licensing.DataServiceClient.DataEntities.Version),typeof(System.Version))]
    class VersionEntityConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, or any value that is not a Version entity, converts to null rather than
            // throwing.
            Cylarel.Licensing.DataServiceClient.DataEntities.Version v = value as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            if (v == null)
                return null;
            // For example, Major 2, Minor 1, Build 0 and Revision 5 become 2.1.0.5. A negative
            // component makes the System.Version constructor throw ArgumentOutOfRangeException.
            return new System.Version(v.Major, v.Minor, v.Build, v.Revision);
        }

        /// <summary>
        /// Writing back from the target throws, so bindings must stay one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
