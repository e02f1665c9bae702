/*
 * A dialog that asks for an item name and a target library. The caller sets Libraries, which
 * raises PropertyChanged so bindings on the window refresh, then shows the dialog. After OK, it
 * reads ItemName and SelectedLibrary. The OK and Cancel buttons only set DialogResult, which
 * closes a window shown with ShowDialog.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for SetupLibraryItemWindow.xaml
    /// </summary>
    public partial class SetupLibraryItemWindow : Window, INotifyPropertyChanged
    {
        private IEnumerable<ShapeTemplateLibrary> _libraries;

        public SetupLibraryItemWindow()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IEnumerable<ShapeTemplateLibrary> Libraries
        {
            get { return this._libraries; }
            set
            {
                this._libraries = value;
                this.RaisePropertyChanged(ResourceKeys.Text50);
            }
        }

        public string ItemName
        {
            // This reads the text box directly, so the value is whatever is typed when it is read.
            get { return this.ItemNameBox.Text; }
            set { this.ItemNameBox.Text = value; }
        }

        public ShapeTemplateLibrary SelectedLibrary
        {
            // This is null when nothing is selected or when the selected item is not a
            // ShapeTemplateLibrary.
            get { return this.LibraryComboBox.SelectedItem as ShapeTemplateLibrary; }
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void RaisePropertyChanged(string name)
        {
            // Copying the handler first means the event cannot become null between the check and
            // the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
