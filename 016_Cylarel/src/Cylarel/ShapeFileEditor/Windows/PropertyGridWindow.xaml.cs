/*
 * Shows a property grid for whatever the window's DataContext holds. Each DataContext change
 * rebuilds the grid's definitions through PropertyGridBuilder, and OK closes the dialog with a
 * true result.
 */
using System.Windows;
using Telerik.Windows.Controls.Data.PropertyGrid;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Edits the properties of the object in the DataContext, as the property descriptors list them
    /// for its type.
    /// </summary>
    public partial class PropertyGridWindow : Window
    {
        public PropertyGridWindow()
        {
            InitializeComponent();
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old definitions are cleared first so they never linger, even when the new value
            // is null and the grid ends up with no item.
            this.PropertyGrid.PropertyDefinitions.Clear();
            if (e.NewValue != null)
            {
                PropertyDefinitionCollection definitions = PropertyGridBuilder.GetPropertyDefinitions(e.NewValue);
                if (definitions != null)
                {
                    this.PropertyGrid.PropertyDefinitions.AddRange(definitions);
                }
            }

            this.PropertyGrid.Item = e.NewValue;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
