// Stand-in for Telerik's RadPropertyGrid and its property definitions: the grid keeps the item and
// the definitions it is given; it lays out no editors.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.Data.PropertyGrid;

namespace Telerik.Windows.Controls.Data.PropertyGrid
{
    public class PropertyDefinition
    {
        private readonly PropertyDefinitionCollection nestedProperties = new PropertyDefinitionCollection();

        public Binding Binding { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }

        public DataTemplate EditorTemplate { get; set; }

        public bool IsReadOnly { get; set; }

        public int OrderIndex { get; set; }

        public PropertyDefinitionCollection NestedProperties
        {
            get { return nestedProperties; }
        }
    }

    public class PropertyDefinitionCollection : ObservableCollection<PropertyDefinition>
    {
        public void AddRange(IEnumerable<PropertyDefinition> definitions)
        {
            foreach (PropertyDefinition definition in definitions)
            {
                Add(definition);
            }
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadPropertyGrid : Control
    {
        public static readonly DependencyProperty ItemProperty =
            DependencyProperty.Register("Item", typeof(object), typeof(RadPropertyGrid), new PropertyMetadata(null));

        /// <summary>
        /// Setting Item fills no definitions here and builds no editors, while Telerik's grid
        /// generates definitions from the item's properties by default.
        /// </summary>
        private readonly PropertyDefinitionCollection propertyDefinitions = new PropertyDefinitionCollection();

        public object Item
        {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        public PropertyDefinitionCollection PropertyDefinitions
        {
            get { return propertyDefinitions; }
        }
    }
}
