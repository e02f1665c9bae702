/*
 * Modal picker that returns the customer chosen in a grid. Callers check DialogResult, then read
 * SelectedCustomer, which is null when nothing, or something other than a Customer, is selected.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for SelectCustomerWindow.xaml
	/// </summary>
	public partial class SelectCustomerWindow : Window
	{
		public SelectCustomerWindow()
		{
			InitializeComponent();
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void cancelButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		public Customer SelectedCustomer
		{
			get
			{
				return CustomersGrid.SelectedItem as Customer;
			}
		}
	}
}
