/*
 * A modal picker whose combo box shows entries by name. After OK, the caller reads
 * SelectedGeometry, which gives the combo box's selected value as a GeometryData, or null when
 * there is no selection or the value is another type.
 */
using System.Windows;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for SelectGeometryWindow.xaml
    /// </summary>
    public partial class SelectGeometryWindow : Window
    {
        /// <summary>
        /// One combo box entry, pairing a display name with its geometry.
        /// </summary>
        public class GeometryListItem
        {
            private string name;
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            private Telerik.Windows.Controls.Map.GeometryData geometry;
            public Telerik.Windows.Controls.Map.GeometryData Geometry
            {
                get { return this.geometry; }
                set { this.geometry = value; }
            }
        }

        internal Telerik.Windows.Controls.Map.GeometryData SelectedGeometry
        {
            get { return this.geometryComboBox.SelectedValue as Telerik.Windows.Controls.Map.GeometryData; }
        }

        public SelectGeometryWindow()
        {
            InitializeComponent();
            // The combo box shows each entry's Name text instead of the object's ToString output.
            this.geometryComboBox.DisplayMemberPath = "Name";
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
