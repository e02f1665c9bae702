using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Gives the children of a user node in the users and roles tree: the roles of the user.
    /// Instance holds the data the tree is bound to.
    /// </summary>
    public class UsersConverter : Freezable, IValueConverter
    {
        public static readonly DependencyProperty InstanceProperty =
            DependencyProperty.Register("Instance", typeof(object), typeof(UsersConverter), new PropertyMetadata(null));

        public object Instance
        {
            get { return GetValue(InstanceProperty); }
            set { SetValue(InstanceProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            UserName user = value as UserName;
            return user == null ? null : user.Roles;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        protected override Freezable CreateInstanceCore()
        {
            return new UsersConverter();
        }
    }
}
