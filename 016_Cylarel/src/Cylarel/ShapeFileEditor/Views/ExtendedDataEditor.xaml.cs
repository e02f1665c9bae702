/*
 * Shows an ExtendedPropertySet as a Telerik grid whose columns are rebuilt from the set's keys.
 * The constructor binds the PropertySet dependency property to the DataContext's PropertySet, so
 * each new value fires the changed callback. The callback rebuilds the columns and asks WPF to
 * requery command states. Each column binds two-way through a path made from its key and edits
 * with a template built for that key. CommitGridEdit lets a caller commit the grid's pending cell
 * edit.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Views
{
    /// <summary>
    /// Interaction logic for ExtendedDataEditor.xaml
    /// </summary>
    public partial class ExtendedDataEditor : UserControl
    {
        public static readonly DependencyProperty PropertySetProperty = DependencyProperty.Register("PropertySet",
            typeof (ExtendedPropertySet), typeof (ExtendedDataEditor),
            new PropertyMetadata(null, OnPropertySetPropertyChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedDataEditor"/> class.
        /// </summary>
        public ExtendedDataEditor()
        {
            // This must run before the binding below, because the callback it can trigger uses
            // PropertyGrid, which exists only after this call.
            this.InitializeComponent();
            // The pane's DataContext is the layer: its attributes make the columns.
            this.SetBinding(PropertySetProperty, new Binding("PropertySet"));
        }

        /// <summary>
        /// Gets or sets the property set.
        /// </summary>
        /// <value>The property set.</value>
        public ExtendedPropertySet PropertySet
        {
            get { return (ExtendedPropertySet) this.GetValue(PropertySetProperty); }
            set { this.SetValue(PropertySetProperty, value); }
        }

        /// <summary>
        /// The old value is ignored: every change, including one to null, rebuilds the columns from
        /// scratch.
        /// </summary>
        private static void OnPropertySetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ExtendedDataEditor;
            if (view != null)
            {
                view.CreateAndRefreshColumns();
            }
        }

        internal void CommitGridEdit()
        {
            this.PropertyGrid.CommitEdit();
        }

        private void CreateColumnLayout()
        {
            // Clearing first means a new set fully replaces the old columns, and a null set leaves
            // the grid with none.
            this.PropertyGrid.Columns.Clear();

            if (this.PropertySet != null)
            {
                foreach (string key in this.PropertySet.Keys)
                {
                    // Keys that contain the ResourceKeys.Text48 text get no column.
                    if (key.Contains(ResourceKeys.Text48))
                    {
                        continue;
                    }

                    // The key is put into the ResourceKeys.Text49 format to build the binding
                    // path, so that resource decides how each row exposes the key's value.
                    string displayMember = string.Format(ResourceKeys.Text49, key);

                    var gridViewColumn = new GridViewDataColumn();
                    gridViewColumn.Header = key;
                    // TwoWay makes cell edits write back to the bound row.
                    gridViewColumn.DataMemberBinding = new Binding(displayMember) {Mode = BindingMode.TwoWay};
                    gridViewColumn.CellEditTemplate = DataTemplateFactory.CreateTemplate(PropertySet, key);

                    this.PropertyGrid.Columns.Add(gridViewColumn);
                }
            }
        }

        private void CreateAndRefreshColumns()
        {
            this.CreateColumnLayout();
            // This makes WPF re-check CanExecute on commands, so their enabled state follows the
            // new layout.
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
