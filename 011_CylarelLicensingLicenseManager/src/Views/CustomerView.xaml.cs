/*
 * Edits a customer's country and region through two linked combo boxes and commits other data
 * changes as they happen. The main window supplies the country list; picking a country loads and
 * sorts that country's regions and rebinds the region box to them. Picking a region writes it back
 * to the customer. A flag set on each customer switch stops the country reselection that follows
 * from counting as a user edit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.ComponentModel;

namespace Cylarel.Licensing.LicenseManager.Views
{
    // This partical class dose not save extend property now,
    // because Cylarel.Licensing.DataServiceClient.DataEntities.Customer provide a field
    // of country. So we could retrive the Country of Customer and further County name
    // and country region.

    /// <summary>
    /// Interaction logic for Customer
    /// </summary>
    public partial class CustomerView : DataViewBase
    {
        /// <summary>
        /// Bindable read-only switch for the view; it defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(CustomerView), new PropertyMetadata(false));

        /// <summary>
        /// Set when the view moves from one customer to another, and cleared by the next country
        /// selection change, so that change is not treated as an edit.
        /// </summary>
        private bool m_IgnoreNextCountryChange;

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Changes to "County" or "CountryRegion" return early and are neither passed on nor
        /// applied. Any other property is handled by the base and then committed at once with
        /// ApplyChanges(true) on the dispatcher thread.
        /// </summary>
        protected override void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "County" || e.PropertyName == "CountryRegion")
                return;

            base.DataPropertyChanged(sender, e);

            Dispatcher.Invoke(new Action(() =>
                                  {
                                      // end editing
                                      ApplyChanges(true);
                                  }));
        }
        
        protected override void OnMainWindowChanged()
        {      
            base.OnMainWindowChanged();
            if (MainWindow != null)
            {
                try 
                {
                    // Any failure while reading the country list is reported to the main window as
                    // a loading error, and the combo box keeps its old items.
                    countryComboBox.ItemsSource = MainWindow.LocalData.CountryList;
                }
                catch (Exception exp)
                {
                    MainWindow.HandleException(Controlable.LOADING_DATA_ERROR,exp) ;
                }
            }
        }

        private void CustomerView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change away from an existing customer sets the flag. The first assignment,
            // whose old value is null, leaves it clear.
            if (e.OldValue != null)
                m_IgnoreNextCountryChange = true;
        }

        private void countryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // if no country is selected, return
            if (DataContext == null || e.AddedItems.Count <= 0)
                return;

            // IsLoading stays true while the region list is rebuilt and rebound, and is reset
            // before the edit checks below.
            IsLoading = true;

            // get added county
            Country addedCountry = e.AddedItems[0] as Country;

            // Regions are loaded on demand, only when the country's collection is still empty.
            if (addedCountry.CountryRegion.Count == 0)
                MainWindow.LocalData.LoadProperty(addedCountry, "CountryRegion");
            // bind region's ComboBox to current country's regions
            ICollectionView countryRegionsView = CollectionViewSource.GetDefaultView(addedCountry.CountryRegion);

            // The default view is shared by every user of the same collection, so the StateName
            // sort is added only once. Otherwise each reselection would add another sort
            // description.
            if (countryRegionsView.SortDescriptions.Count == 0)
                countryRegionsView.SortDescriptions.Add(new SortDescription("StateName", ListSortDirection.Ascending));

            Binding regionsSourceBinding = new Binding();

            // setup source
            regionsSourceBinding.Source = countryRegionsView;

            // set binding
            regionComboBox.SetBinding(ItemsControl.ItemsSourceProperty, regionsSourceBinding);
            // update region combobox selected value
            BindingExpression expression = regionComboBox.GetBindingExpression(Selector.SelectedValueProperty);
            // Pushes the customer's stored region into the rebound combo box again, so the
            // selection is matched against the new country's region items.
            expression.UpdateTarget();

            // A country change that follows a customer switch only clears the flag. A change that
            // replaces an earlier selection passes "CountryRegion" to DataPropertyChanged.
            IsLoading = false;
            // if country region changed
            if (m_IgnoreNextCountryChange)
                m_IgnoreNextCountryChange = false;
            else if (e.RemovedItems.Count > 0)
                DataPropertyChanged(DataContext, new PropertyChangedEventArgs("CountryRegion"));
            Customer selectedCustomer = DataContext as Customer;
            if (selectedCustomer != null)
            {
                // The customer's country is replaced only when it is unset or has a different
                // CountryID, so reselecting the same country does not set the property again.
                if ((selectedCustomer.Country1 == null)
                 || (selectedCustomer.Country1.CountryID != addedCountry.CountryID))
                {
                    selectedCustomer.Country1 = addedCountry;
                }
            }
        }

        private void regionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // if no region is selected, return
            if (DataContext == null || e.AddedItems.Count <= 0)
                return;
            // A region is written to the customer only when the customer has none or its StateID
            // differs from the one picked.
            Customer selectedCustomer = this.DataContext as Customer;
            CountryRegion selectedCountryRegion = e.AddedItems[0] as CountryRegion;
              if (selectedCustomer != null)
            {
                if ((selectedCustomer.CountryRegion == null)
                 || (selectedCustomer.CountryRegion.StateID != selectedCountryRegion.StateID))
                {
                    selectedCustomer.CountryRegion = selectedCountryRegion;
                }
            }
        }
    }
}
