/*
 * A dialog that edits the ordered Children list of the GeometryGroupData set as its DataContext.
 * Add and Insert pick a geometry through ShapeGeometryHelper.SelectGeometry on the owner
 * MainWindow's Map2, then move it to TargetLocation unless that is empty. Move Up, Move Down and
 * Delete change the list around the selected row and keep a sensible row selected. OK and Cancel
 * set DialogResult, which closes a window shown with ShowDialog. Every handler does nothing when
 * the DataContext is not a GeometryGroupData.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for EditGeometryGroupWindow.xaml
    /// </summary>
    public partial class EditGeometryGroupWindow : Window
    {
        public EditGeometryGroupWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Where newly added geometries are placed; an empty location leaves them where
        /// SelectGeometry put them.
        /// </summary>
        internal Location TargetLocation
        {
            get;
            set;
        }

        private void btnAddGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The Owner must be a MainWindow, because its Map2 is used for the selection.
            GeometryData geometry = ShapeGeometryHelper.SelectGeometry((this.Owner as MainWindow).Map2, MainWindow.DefaultControlSize);
            if (geometry != null)
            {
                GeometryGroupData group = this.DataContext as GeometryGroupData;
                if (group != null)
                {
                    SetGeometryPosition(geometry);
                    group.Children.Add(geometry);
                }
            }
        }

        private void btnInsertGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Insert needs a selected row; the new geometry goes before it and pushes it down one
            // place.
            int ind = geometryListBox.SelectedIndex;
            if (ind > -1)
            {
                GeometryData geometry = ShapeGeometryHelper.SelectGeometry((this.Owner as MainWindow).Map2, MainWindow.DefaultControlSize);
                if (geometry != null)
                {
                    GeometryGroupData group = this.DataContext as GeometryGroupData;
                    if (group != null)
                    {
                        SetGeometryPosition(geometry);
                        group.Children.Insert(geometryListBox.SelectedIndex, geometry);
                    }
                }
            }
        }

        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            GeometryGroupData group = this.DataContext as GeometryGroupData;
            if (group != null)
            {
                int ind = geometryListBox.SelectedIndex;
                // The last item cannot move down; with 3 items, index 2 is rejected.
                if (ind > -1 &&
                    (ind + 1) < group.Children.Count)
                {
                    GeometryData geometry = group.Children[ind];
                    // Remove, then insert at ind + 1, swaps the item with its next neighbour:
                    // [A,B,C] at 0 becomes [B,A,C].
                    group.Children.RemoveAt(ind);
                    group.Children.Insert(ind + 1, geometry);
                    // The moved item stays selected, so repeated clicks keep moving it.
                    geometryListBox.SelectedIndex = ind + 1;
                }
            }
        }

        private void btnMoveUp_Click(object sender, RoutedEventArgs e)
        {
            GeometryGroupData group = this.DataContext as GeometryGroupData;
            if (group != null)
            {
                int ind = geometryListBox.SelectedIndex;
                // Rejects both no selection (-1) and the first row.
                if (ind > 0)
                {
                    GeometryData geometry = group.Children[ind];
                    group.Children.RemoveAt(ind);
                    group.Children.Insert(ind - 1, geometry);
                    geometryListBox.SelectedIndex = ind - 1;
                }
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            int ind = geometryListBox.SelectedIndex;
            if (ind > -1)
            {
                GeometryGroupData group = this.DataContext as GeometryGroupData;
                if (group != null)
                {
                    group.Children.RemoveAt(geometryListBox.SelectedIndex);
                    // The selection stays at the same index or moves to the new last row, so
                    // deleting index 2 of 3 selects 1. Deleting the only item gives -1, which
                    // clears the selection.
                    ind = Math.Min(ind, group.Children.Count - 1);
                    geometryListBox.SelectedIndex = ind;
                }
            }
        }

        private void SetGeometryPosition(GeometryData geometry)
        {
            if (!this.TargetLocation.IsEmpty)
            {
                ShapeGeometryHelper.SetShapeLocation(geometry, this.TargetLocation);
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
    }
}
