using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Edits the names and types of the attributes of a layer.
    /// </summary>
    public partial class PropertySetEditorWindow : Window
    {
        private ExtendedPropertySetEditModel model = new ExtendedPropertySetEditModel(new ExtendedPropertySet());

        public PropertySetEditorWindow()
        {
            InitializeComponent();
            this.DataContext = this.model;
        }

        /// <summary>
        /// The set being edited; reading it builds the set from the edited definitions.
        /// </summary>
        public ExtendedPropertySet PropertySet
        {
            get
            {
                return this.model.PropertySet;
            }
            set
            {
                this.model = new ExtendedPropertySetEditModel(value);
                this.DataContext = this.model;
            }
        }

        public IEnumerable<Type> PropertyTypes
        {
            get { return this.model.Types.Select(name => Type.GetType(name)); }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
