// Stand-in for Telerik's map extended data (the attribute table of a shape): a property set that
// declares names, types and defaults, and the values one shape holds for it. Written from the callers
// in this repository.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.Windows.Controls.Map
{
    public class ExtendedProperty
    {
        public ExtendedProperty(string name, string displayName, Type type, object defaultValue)
        {
            Name = name;
            DisplayName = displayName;
            Type = type;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        public Type Type { get; private set; }

        public object DefaultValue { get; private set; }
    }

    /// <summary>The declared properties, by name, in the order they were registered.</summary>
    public class ExtendedPropertySet : Dictionary<string, ExtendedProperty>
    {
        public void RegisterProperty(string name, string displayName, Type type, object defaultValue)
        {
            this[name] = new ExtendedProperty(name, displayName, type, defaultValue);
        }
    }

    public class ExtendedPropertyChangedEventArgs : EventArgs
    {
        public ExtendedPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }

    public interface IExtendedData
    {
        ExtendedData ExtendedData { get; set; }
    }

    /// <summary>
    /// The values of one shape. A value must be of the declared type (or null); reading a
    /// property that was never set gives null until SetDefaults fills the declared defaults.
    /// </summary>
    public class ExtendedData : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ExtendedData(ExtendedPropertySet propertySet)
        {
            if (propertySet == null)
            {
                throw new ArgumentNullException("propertySet");
            }

            PropertySet = propertySet;
        }

        public event EventHandler<ExtendedPropertyChangedEventArgs> ExtendedPropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public ExtendedPropertySet PropertySet { get; private set; }

        public void SetDefaults()
        {
            foreach (ExtendedProperty property in PropertySet.Values)
            {
                SetValue(property.Name, property.DefaultValue);
            }
        }

        public object GetValue(string propertyName)
        {
            CheckDeclared(propertyName);
            object value;
            values.TryGetValue(propertyName, out value);
            return value;
        }

        public void SetValue(string propertyName, object value)
        {
            CheckDeclared(propertyName);
            Type type = PropertySet[propertyName].Type;
            if (value != null && type != null && !type.IsInstanceOfType(value))
            {
                throw new ArgumentException(string.Format("The value of '{0}' must be a {1}.", propertyName, type.FullName));
            }

            object oldValue;
            values.TryGetValue(propertyName, out oldValue);
            values[propertyName] = value;

            if (!Equals(oldValue, value))
            {
                ExtendedPropertyChanged?.Invoke(this, new ExtendedPropertyChangedEventArgs(propertyName, oldValue, value));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void CheckDeclared(string propertyName)
        {
            if (!PropertySet.ContainsKey(propertyName))
            {
                throw new KeyNotFoundException("The property set declares no property '" + propertyName + "'.");
            }
        }
    }
}
