/*
 * Lets the user pick a license type through three linked combo boxes: product, then version, then
 * license type. Products come from the main window's local data once a main window is set. Picking
 * a product or version loads its child collection on first use and points each child back to its
 * parent. A license type assigned through the property is kept and applied once a main window
 * exists, so it can be set before or after that.
 */
using System.Data.Services.Client;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System;
using Cylarel.Licensing.LicenseManager.Windows;

namespace Cylarel.Licensing.LicenseManager.Views
{
	/// <summary>
	/// Interaction logic for SelectLicenseTypeView.xaml
	/// </summary>
	public partial class SelectLicenseTypeView : ChildView
	{
		private LicenseType _licenseType;
		public SelectLicenseTypeView()
		{

			InitializeComponent();
		}

		/// <summary>
		/// The getter reads the license type combo box's current selection, so it reflects what the
		/// user chose rather than the value last assigned.
		/// </summary>
		public LicenseType LicenseType
		{
			get
			{
				return licenseTypeComboBox.SelectedItem as LicenseType;
			}
			set
			{
				this._licenseType = value;

                UpdateLicenseSelection();
			}
		}

		protected override void OnMainWindowChanged()
		{
			base.OnMainWindowChanged();

            productComboBox.ItemsSource = MainWindow.LocalData.Products;

            UpdateLicenseSelection();
		}

        private void UpdateLicenseSelection()
        {
            // Without a main window the stored choice just waits, and OnMainWindowChanged calls
            // this again later.
            if (MainWindow != null)
                if (_licenseType != null && _licenseType.Version != null && _licenseType.Version.Product != null)
                {
                    // Selecting the product first runs cbProduct_SelectionChanged, which loads
                    // that product's versions before the version is selected.
                    productComboBox.SelectedItem = _licenseType.Version.Product;
                    versionComboBox.SelectedItem = _licenseType.Version;
                    licenseTypeComboBox.SelectedItem = _licenseType;
                }
        }

        private void cbProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var product = e.AddedItems[0] as Product;
                // An empty collection is taken to mean "not loaded yet", so a product with no
                // versions is queried again each time it is picked.
                if (product.Version.Count == 0)
                {
                    MainWindow.LocalData.LoadProperty(product, "Version");
                    foreach (var v in product.Version)
                        v.Product = product;
                }
            }
        }

        private void cbVersion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var version = e.AddedItems[0] as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                // As with products, an empty list triggers loading, and each loaded license type
                // gets its version link and its own related data.
                if (version.LicenseType.Count == 0)
                {
                    MainWindow.LocalData.LoadProperty(version, "LicenseType");
                    foreach (var t in version.LicenseType)
                    {
                        t.Version = version;
                        MainWindow.LocalData.LoadContextObjectList(t);
                    }
                }
            }
        }
	}
}
