using System;
using Cylarel.ShapeFileEditor.Localization;
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Defines editing environment for a property defined in an <see cref="ExtendedPropertySet"/>
    /// </summary>
    public class ExtendedPropertyDefinition : ViewModelBase
    {
        private string defaultValue;
        private string name;
        private Type type;

        /// <summary>
        /// Provides access to the default value of the given property set.
        /// </summary>
        public object DefaultValue
        {
            // Computed from Type, so the stored default field never affects it. Value types get
            // their zero value, and a type with no parameterless constructor throws.
            get
            {
                if (this.Type != null)
                {
                    string typeFullName = this.Type.FullName;
                    // Compares against localized application strings, not typeof names, so these
                    // branches depend on those strings holding full type names.
                    if (typeFullName == ApplicationStrings.String)
                    {
                        return string.Empty;
                    }
                    else if (typeFullName == ApplicationStrings.DateTime)
                    {
                        return DateTime.Today;
                    }
                    else
                    {
                        return Activator.CreateInstance(this.Type);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Provides access to the name of the given property set.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                
                // A name set first also becomes the stored default, and later renames keep the
                // first one.
                if (string.IsNullOrEmpty(this.defaultValue))
                {
                    // If we don't have a default value, the provided value will be our new default.
                    this.defaultValue = value;
                }
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Provides access to the type of properties in the given set.
        /// </summary>
        public Type Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }
    }
}
