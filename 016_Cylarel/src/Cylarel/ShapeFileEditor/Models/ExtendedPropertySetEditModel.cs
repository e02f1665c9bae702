using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Cylarel.ShapeFileEditor.Localization;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Defines the model for editing an <see cref="ExtendedPropertySet"/>.
    /// </summary>
    public class ExtendedPropertySetEditModel
    {
        /// <summary>
        /// Order follows the source dictionary's enumeration order. The property set is rebuilt
        /// from this list on every read.
        /// </summary>
        private ObservableCollection<ExtendedPropertyDefinition> propertyDefinitions;
        private string[] types;

        /// <summary>
        /// Starts with one definition per property of the given set.
        /// </summary>
        public ExtendedPropertySetEditModel(ExtendedPropertySet propertySet)
        {
            this.propertyDefinitions = new ObservableCollection<ExtendedPropertyDefinition>();
            this.Types = new[] { ApplicationStrings.String, typeof(double).FullName, typeof(int).FullName, typeof(bool).FullName, ApplicationStrings.DateTime };
            this.PropertySet = propertySet;
        }

        /// <summary>
        /// Provides access to the underlying collection of property definitions.
        /// </summary>
        public ObservableCollection<ExtendedPropertyDefinition> PropertyDefinitions
        {
            get { return this.propertyDefinitions; }
        }

        /// <summary>
        /// Provides access to the <see cref="ExtendedPropertySet"/> generated from the underlying 
        /// collection <see cref="PropertyDefinitions"/>.
        /// </summary>
        public ExtendedPropertySet PropertySet
        {
            // Each read builds a new set. Definitions with an empty name or no type are skipped
            // without notice, and the name serves as both key and label.
            get
            {
                var result = new ExtendedPropertySet();
                foreach (ExtendedPropertyDefinition editItem in this.propertyDefinitions)
                {
                    if (!string.IsNullOrEmpty(editItem.Name) && editItem.Type != null)
                    {
                        result.RegisterProperty(editItem.Name, editItem.Name, editItem.Type, editItem.DefaultValue);
                    }
                }
                return result;
            }
            private set
            {
                // Add edit-items for properties in the given set:
                this.propertyDefinitions.Clear();
                // Assumes the set is a Dictionary keyed by name. The WKT entry is left out so it
                // cannot be edited or removed here.
                foreach (ExtendedProperty extendedProperty in ((Dictionary<string, ExtendedProperty>)value).Values)
                {
                    if (extendedProperty.Name != "WKT")
                    {
                        // No default value is copied, so DefaultValue is later derived from Type
                        // alone.
                        this.propertyDefinitions.Add(new ExtendedPropertyDefinition
                        {
                            Name = extendedProperty.Name,
                            Type = extendedProperty.Type,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Provides access to the types, which can be associated with a property.
        /// </summary>
        public string[] Types
        {
            get { return this.types; }
            private set { this.types = value; }
        }
    }
}
