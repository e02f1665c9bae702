/*
 * Holds an unlock key as a bindable property that raises change notifications; OK closes the
 * dialog with a true result.
 */
using System.ComponentModel;
using System.Windows;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	public partial class UnlockKeyParamsWindow : INotifyPropertyChanged
	{
		#region fields
		private string unlockKey;
		#endregion

		#region constructors
		public UnlockKeyParamsWindow()
		{
			InitializeComponent();
		}
		#endregion

		#region properties

		public string UnlockKey
		{
			get
			{
				return unlockKey;
			}

			set
			{
                unlockKey = value;
				// Notifies on every set, even when the value is unchanged.
				OnPropertyChanged("UnlockKey");
			}
		}
		#endregion

		private void OkButtonClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		#region INotifyPropertyChanged interface
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscribers the null check makes this a no-op.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
