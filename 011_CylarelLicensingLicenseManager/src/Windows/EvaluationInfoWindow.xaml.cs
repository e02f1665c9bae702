/*
 * Dialog for activating an evaluation license. The activate handler stores the entered unlock key
 * on the license and starts an asynchronous call to the activation service for an activation key.
 * Its continuation returns to the UI thread to show the key or report the error. Owner must be a
 * MainWindow, because both handlers log and report errors through it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Cylarel.HttpNamespaceConfig;

using System.Threading.Tasks;
using Cylarel.Licensing.LicenseManager.Resources;

using Cylarel.Logger;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for EvaluationInfoWindow.xaml
	/// </summary>
	public partial class EvaluationInfoWindow : Window
	{
		public const string CYLAREL_AWS_URL = "http://activation.example/ActivationService/ActivationService.asmx";

		#region Fields

		private License _license = null;
		private bool _isAwsCalled = false;

		private Cursor _cursor;

		private MainWindow _mainWindow;

		#endregion

		public EvaluationInfoWindow()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The parameterless constructor leaves _license null, so the activate button needs this
		/// overload.
		/// </summary>
		public EvaluationInfoWindow(License license)
			: this()
		{
			_license = license;
		}

        /// <summary>
		/// Retrieves unlock key
		/// </summary>
		public string UnlockKey
		{
			get
			{
				// Strips dashes, line breaks and spaces, so a key pasted as "ABCD-EFGH" or split
				// over two lines reads as "ABCDEFGH".
				return UnlockKeyTextBox.Text.Replace("-", "").Replace("\r\n", "").Replace(" ", "");
			}
		}

		/// <summary>
		/// Retrieves activation key
		/// </summary>
		public string ActivationKey
		{
			get
			{
				return ActivationKeyTextBox.Text.Replace("-", "").Replace("\r\n", "").Replace(" ", "");
			}
		}

		/// <summary>
		/// Gets the value indicating whether our aws service was called to get activation key
		/// </summary>
		public bool IsAwsCalled
		{
			// True only after the service returned a non-empty key that was put into the
			// activation box; a key typed by hand leaves it false.
			get
			{
				return _isAwsCalled;
			}
		}

		#region Private properties

		/// <summary>
		/// Gets the owning main window, if any
		/// </summary>
		private MainWindow MainWindow
		{
			get
			{
				// Cached after the first lookup that finds a MainWindow owner; stays null while
				// there is none.
				if (this._mainWindow == null && Owner != null && Owner is MainWindow)
				{
					this._mainWindow = (MainWindow)Owner;
				}

				return this._mainWindow;
			}
		}

		#endregion

		#region Private handlers

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void printButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.UnlockKey.Trim() != String.Empty)
			{
				// The button, cursor and busy indicator are restored in ActivationKeReceived, or
				// in the catch below if starting the call throws. Until then a second request
				// can't be started.
				this.ActivateButton.IsEnabled = false;
				this._cursor = this.Cursor;
				this.Cursor = Cursors.Wait;
				BusyIndicator.IsBusy = true;
				_license.UnlockKey = this.UnlockKey.Trim();
				AwsHelper awsHelper = new AwsHelper(_license, CYLAREL_AWS_URL);
				this.MainWindow.WriteLog(LogLevel.Debug, "Calling aws service to activate with HWPRofile: " + _license.HardwareProfile);
				this.MainWindow.WriteLog(LogLevel.Debug, "Calling aws service to activate with SystemInfo: " + _license.SystemInfo);
				try
				{
					Task<string> activationTask = awsHelper.ActivateProductGetKeyAsync(true);
					// The continuation may run off the UI thread, so ActivationKeReceived marshals
					// its work onto the dispatcher before touching any control.
					activationTask.ContinueWith(this.ActivationKeReceived);
				}
				catch (Exception ex)
				{
					this.Cursor = this._cursor;
					this.BusyIndicator.IsBusy = false;
					this.MainWindow.HandleException(Messages.EvaluationAwsCallError, ex);
					this.ActivateButton.IsEnabled = true;
				}
			}
			else
			{
				MessageBox.Show(Messages.ResourceText03, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}

		private void ActivationKeReceived(Task<string> activationTask)
		{
			this.Dispatcher.BeginInvoke((Action) delegate()
			{
				this.Cursor = this._cursor;
				this.BusyIndicator.IsBusy = false;

				// A completed task with a null or empty key changes nothing beyond restoring the
				// UI and re-enabling the button.
				if (activationTask.IsCompleted && !activationTask.IsFaulted)
				{
					string activationKey = activationTask.Result;
					if (!String.IsNullOrEmpty(activationKey))
					{
						this.ActivationKeyTextBox.Text = activationKey;
						_isAwsCalled = true;
						MessageBox.Show(Messages.ResourceText02, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
				}
				else if (activationTask.Exception != null)
				{
					this.MainWindow.HandleException(Messages.EvaluationAwsCallError, activationTask.Exception);
				}

				this.ActivateButton.IsEnabled = true;
			});
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// Opens the link's address with the system's default handler.
			System.Diagnostics.Process.Start(e.Uri.ToString());
		}

		#endregion
	}
}
