/*
 * Dialog listing the classes in an assembly that implement IStringImporter. The caller sets
 * SourceAssembly, shows the dialog and, on OK, reads SelectedTypeName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for AssemblyTypesListWindow.xaml
	/// </summary>
    public partial class AssemblyTypesListWindow : Window
    {
        public AssemblyTypesListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null assembly leaves an empty grid. GetTypes throws ReflectionTypeLoadException if
        /// some types cannot be loaded. The interface is matched by full name, so a same-named
        /// interface from another loaded assembly also matches.
        /// </summary>
        internal Assembly SourceAssembly
        {
            set
            {
                List<Type> types = new List<Type>();

                if (value != null)
                {
                    var t = value.GetTypes();
                    var e = t.Where(type => type.IsClass && type.GetInterface(typeof(Cylarel.Licensing.DataExchange.IStringImporter).FullName) != null);
                    types = e.ToList();
                }
                typesGridView.ItemsSource = types;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public string SelectedTypeName
        {
            get
            {
                // The assembly-qualified name lets Type.GetType find the type again later, and an
                // empty string means nothing is selected.
                if (typesGridView.SelectedItem != null)
                    return (typesGridView.SelectedItem as Type).AssemblyQualifiedName;
                else
                    return "";
            }
        }
    }
}
