using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Dialogs
{
    /// <summary>
    /// Interaction logic for GradientStopsDialog.xaml
    /// </summary>
    public partial class GradientStopsDialog : Window
    {
        private ObservableCollection<Interpolation> m_oGradientStops;

        public GradientStopsDialog(List<Interpolation> aoListToEdit)
        {
            InitializeComponent();
            //the passed list is converted into an ObservableCollection, so it s binding able
            m_oGradientStops = new ObservableCollection<Interpolation>(aoListToEdit);

            //get the ICollectionView and set the sort order
            ICollectionView loView = CollectionViewSource.GetDefaultView(m_oGradientStops);
            // The default view is sorted by Offset ascending. The list therefore shows stops in
            // gradient order, while the underlying collection keeps insertion order.
            loView.SortDescriptions.Clear();
            SortDescription p_oSortDesc = new SortDescription("Offset", ListSortDirection.Ascending);
            loView.SortDescriptions.Add(p_oSortDesc);
            loView.Refresh();

            this.DataContext = m_oGradientStops;
        }

        private void cmdOK_Clicked(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void cmdCancel_Clicked(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Adds a stop with transparent color and 0 offset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAdd_Clicked(object sender, RoutedEventArgs e)
        {
            // The new stop borrows ChartControl and Parent from the first stop. Its offset 0.0
            // places it first once the view is refreshed.
            Interpolation loGradientStop = new Interpolation
              (m_oGradientStops[0].ChartControl, m_oGradientStops[0].Parent, Colors.Transparent, 0.0);
            m_oGradientStops.Add(loGradientStop);
            m_oGradientList.SelectedItem = loGradientStop;
        }
        /// <summary>
        /// Removes the selected item when selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRemove_Clicked(object sender, RoutedEventArgs e)
        {

            // At least one stop is always kept. The item removed is the view's CurrentItem, which
            // IsSynchronizedWithCurrentItem keeps equal to the list selection.
            if (m_oGradientStops.Count > 1 && m_oGradientList.SelectedIndex > -1)
            {
                ICollectionView cv = CollectionViewSource.GetDefaultView(m_oGradientStops);

                m_oGradientStops.Remove((Interpolation) cv.CurrentItem);
            }
        }

        /// <summary>
        /// Helper Function which forces the refresh to sort the listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLostFocusHandler(object sender, RoutedEventArgs e)
        {
            ICollectionView cv = CollectionViewSource.GetDefaultView(m_oGradientStops);
            // The sorted view does not re-sort when an Offset property changes, so it is refreshed
            // after the text box commits its edit.
            cv.Refresh();
        }

        public ObservableCollection<Interpolation> GradientStops
        {
            get{ return m_oGradientStops; }
        }
    }
}
