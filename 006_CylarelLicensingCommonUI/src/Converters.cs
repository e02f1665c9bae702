/*
 * WPF value converters for data bindings, each exposing a shared Instance that bindings can
 * reference statically instead of creating their own. One shows an object, or one of its
 * properties looked up by name through reflection, as text; one passes flags to and from a check
 * box; one names an account's approval state. The two text converters return Binding.DoNothing
 * from ConvertBack, so edits never flow back to the source.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Cylarel.Licensing.CommonUI
{
    /// <summary>Shows an object as text: the value of the property the parameter names, else the object's own text.</summary>
    public class ObjectToStringConverter : IValueConverter
    {
        public static readonly ObjectToStringConverter Instance = new ObjectToStringConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // A parameter that is not a string, or that names no public property, shows the object
            // itself: with parameter "Name" and Name "Admin" the text is "Admin".
            var property = parameter as string == null ? null : value.GetType().GetProperty((string)parameter);
            object shown = property == null ? value : property.GetValue(value, null);
            return shown == null ? string.Empty : shown.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>Passes a flag to a check box as a nullable flag and back.</summary>
    public class ObjectToNullableBoolConverter : IValueConverter
    {
        public static readonly ObjectToNullableBoolConverter Instance = new ObjectToNullableBoolConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a bool becomes null, which a check box shows as unset.
            return value as bool?;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An unset check box is written back as false, so the source never receives null.
            return value as bool? ?? false;
        }
    }

    /// <summary>Names the approval state of a user account.</summary>
    public class BoolToApprovedConverter : IValueConverter
    {
        public static readonly BoolToApprovedConverter Instance = new BoolToApprovedConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a bool true, including null, reads as "Not approved".
            return value is bool && (bool)value ? "Approved" : "Not approved";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
