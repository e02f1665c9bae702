using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Xml.Linq;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>
    /// Copies the simple (value type and string) properties of an object to the attributes of an
    /// XML element and back, as the copy and paste commands of the views do.
    /// </summary>
    internal static class XElementExtension
    {
        /// <summary>The value of the attribute, or an empty string when the element has none.</summary>
        internal static string GetAttribute(XElement element, string attributeName)
        {
            XAttribute attribute = element.Attribute(attributeName);
            return attribute == null ? string.Empty : attribute.Value;
        }

        internal static bool IsAttributeNullOrEmpty(this XElement element, string attributeName)
        {
            XAttribute attribute = element.Attribute(attributeName);
            return attribute == null || string.IsNullOrEmpty(attribute.Value);
        }

        /// <summary>
        /// Writes each simple property of the source as an attribute. Properties named in either
        /// list are left out; mapName renames attributes; compareValue leaves equal values as they
        /// are; unless isFullCopy is set, properties without a value are left out.
        /// </summary>
        internal static void CopyFromObject(this XElement element, object source, List<string> exclusions = null, List<string> ignored = null,
            Dictionary<string, string> mapName = null, bool compareValue = false, bool isFullCopy = true)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!IsCopied(property, exclusions, ignored) || !property.CanRead)
                {
                    continue;
                }

                object value = property.GetValue(source, null);
                if (value == null && !isFullCopy)
                {
                    continue;
                }

                string name = mapName != null && mapName.ContainsKey(property.Name) ? mapName[property.Name] : property.Name;
                string text = value == null ? string.Empty : DataConverter.ObjectToString(value);
                if (!compareValue || (string)element.Attribute(name) != text)
                {
                    element.SetAttributeValue(name, text);
                }
            }
        }

        /// <summary>
        /// Sets each writable simple property of the target that has an attribute of its name
        /// (or of its mapped name); properties named in either list are left as they are. An empty
        /// attribute sets a nullable property to null; onlyChanged leaves equal values unset.
        /// </summary>
        internal static void CopyFromXml(this XElement element, object target, List<string> exclusions, List<string> ignored,
            Dictionary<string, string> mapName, bool onlyChanged)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                string name = mapName != null && mapName.ContainsKey(property.Name) ? mapName[property.Name] : property.Name;
                XAttribute attribute = element.Attribute(name);
                if (attribute == null || !property.CanWrite || !IsCopied(property, exclusions, ignored))
                {
                    continue;
                }

                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value;
                if (attribute.Value.Length == 0 && type != typeof(string))
                {
                    value = null;
                }
                else if (type.IsEnum)
                {
                    value = Enum.Parse(type, attribute.Value);
                }
                else if (type == typeof(Guid))
                {
                    value = new Guid(attribute.Value);
                }
                else
                {
                    value = Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture);
                }

                if (!onlyChanged || !Equals(property.GetValue(target, null), value))
                {
                    property.SetValue(target, value, null);
                }
            }
        }

        /// <summary>Sets the target's properties from the attributes of the element.</summary>
        internal static void CopyFromXml(this object target, XElement element)
        {
            element.CopyFromXml(target, null, null, null, false);
        }

        private static bool IsCopied(PropertyInfo property, List<string> exclusions, List<string> ignored)
        {
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            return (type.IsValueType || type == typeof(string)) && property.GetIndexParameters().Length == 0
                && (exclusions == null || !exclusions.Contains(property.Name))
                && (ignored == null || !ignored.Contains(property.Name));
        }
    }

    /// <summary>The culture of the program's texts.</summary>
    internal static class CultureManager
    {
        internal static CultureInfo UICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value ?? CultureInfo.InstalledUICulture;
                Cylarel.Licensing.LicenseManager.Resources.Messages.Culture = value;
            }
        }
    }

    /// <summary>Reads grid lengths ("Auto", "*", "2*", "120") as the XAML reader does.</summary>
    internal static class GridLengthExtension
    {
        internal static GridLength Parse(string text)
        {
            return (GridLength)new GridLengthConverter().ConvertFromInvariantString(text);
        }
    }
}
