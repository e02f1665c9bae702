using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace Cylarel.Licensing.Common
{
    public static class Utilities
    {
        /// <summary>
        /// The int key column of each data model entity. Entities keyed by a string or by two
        /// columns (UserName, Roles, CustomValues, LicenseRule, LicenseCustomValue, ...) have none.
        /// </summary>
        private static readonly Dictionary<string, string> idColumns = new Dictionary<string, string>()
        {
            { "Activations", "ActivationID" }, { "Attachments", "AttachmentID" }, { "Country", "CountryID" },
            { "CountryRegion", "StateID" }, { "Customer", "CustomerID" }, { "EMailConfig", "EMailID" },
            { "EmailStopList", "CustomerID" }, { "IssuedKeys", "KeyID" }, { "LicenseFormat", "FormatID" },
            { "LicenseType", "LicenseID" }, { "Product", "ProductID" }, { "Purchase", "PurchaseID" },
            { "Version", "VersionID" }, { "VersionLetter", "LetterID" }
        };

        /// <summary>
        /// A random salt of the given number of bytes, as Base64 text.
        /// </summary>
        public static string CreateSalt(int size)
        {
            byte[] salt = new byte[size];
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
                random.GetBytes(salt);

            return Convert.ToBase64String(salt);
        }

        /// <summary>
        /// The name of the int key column of the entity type, or null.
        /// </summary>
        public static string GetIDColumnName(string typeName)
        {
            string columnName;
            return idColumns.TryGetValue(typeName, out columnName) ? columnName : null;
        }

        public static PropertyInfo GetPropertyInfo(object target, string propertyName)
        {
            return target.GetType().GetProperty(propertyName);
        }

        /// <summary>
        /// The value of the public property, or null when the object has no such property.
        /// </summary>
        public static object GetPropertyValue(object target, string propertyName)
        {
            PropertyInfo property = GetPropertyInfo(target, propertyName);
            return property != null ? property.GetValue(target, null) : null;
        }

        /// <summary>
        /// Copies the value and string properties of the source into the target's writable
        /// properties of the same names; references to other objects are left alone.
        /// </summary>
        public static void CopyProperties(object source, object target)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanRead || !(property.PropertyType.IsValueType || property.PropertyType == typeof(string)))
                    continue;

                PropertyInfo targetProperty = target.GetType().GetProperty(property.Name);
                if (targetProperty != null && targetProperty.CanWrite)
                    targetProperty.SetValue(target, property.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// Resolves a path kept relative to a project file against the project file's folder. An
        /// empty or rooted path, or one with no project file, is returned as it is.
        /// </summary>
        public static string GetRootedPath(string path, string projectFile)
        {
            if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path) || string.IsNullOrEmpty(projectFile))
                return path;

            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(projectFile), path));
        }

        /// <summary>
        /// The inverse of GetRootedPath: a rooted path expressed relative to the folder of the
        /// project file, so that a project and its files can move together. A path on another
        /// drive stays rooted.
        /// </summary>
        public static string GetFilePath(string rootedPath, string projectFile)
        {
            if (string.IsNullOrEmpty(rootedPath) || !Path.IsPathRooted(rootedPath) || string.IsNullOrEmpty(projectFile))
                return rootedPath;

            Uri relative = new Uri(Path.GetFullPath(projectFile)).MakeRelativeUri(new Uri(Path.GetFullPath(rootedPath)));
            if (relative.IsAbsoluteUri)
                return rootedPath;

            return Uri.UnescapeDataString(relative.OriginalString).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The members of an enum as items for a list control: Name to show, Value to select.
        /// </summary>
        public static List<EnumerationValue> ConvertEnumForBinding(Type enumType)
        {
            List<EnumerationValue> values = new List<EnumerationValue>();
            foreach (string name in Enum.GetNames(enumType))
                values.Add(new EnumerationValue(name, Enum.Parse(enumType, name)));

            return values;
        }
    }

    public class EnumerationValue
    {
        public EnumerationValue(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }
}
