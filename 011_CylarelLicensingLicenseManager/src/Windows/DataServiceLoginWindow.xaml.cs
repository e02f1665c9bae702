/*
 * Dialog that collects a user name and password and acts as the credentials provider for client
 * forms authentication. GetCredentials prefills the shared ServiceUri into its box, centres on the
 * shared MainWindow when one is set, and shows itself modally.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Web.ClientServices.Providers;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for DataServiceLoginWindow.xaml
	/// </summary>
	public partial class DataServiceLoginWindow : Window, IClientFormsAuthenticationCredentialsProvider
    {
		/// <summary>
		/// Set by callers before GetCredentials runs; it is copied into the service address box
		/// each time the dialog opens.
		/// </summary>
		public static string ServiceUri = string.Empty;

		public static Window MainWindow = null;

		public DataServiceLoginWindow()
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

		public string UserName
		{
			get
			{
				return UserNameTextBox.Text;
			}
		}

		public string Password
		{
			get
			{
				return PasswordBox.Password;
			}
		}

		public ClientFormsAuthenticationCredentials GetCredentials()
		{
			ServiceUriTextBox.Text = ServiceUri;
			if (MainWindow != null)
			{
				Owner = MainWindow;
				WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}

			// ShowDialog gives null or false on Cancel or on closing, and both count as refusal.
			// The false argument is the remember-user flag.
			if (this.ShowDialog().GetValueOrDefault())
			{
				return new ClientFormsAuthenticationCredentials(UserName, Password, false);
			}

			return null;
		}
    }
}
