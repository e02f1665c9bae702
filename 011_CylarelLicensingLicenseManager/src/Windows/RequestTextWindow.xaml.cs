/*
 * Prompt dialog: the caller sets a label and optional initial text, and reads EnteredText after OK
 * sets a true result.
 */
using System.Windows;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	public partial class RequestTextWindow
	{
		public RequestTextWindow()
		{
			InitializeComponent();
		}

		public string Label
		{
			set
			{
				// A colon is appended, so "Name" shows as "Name:".
				PromptLabel.Content = value + ":";
			}
		}

		public string EnteredText
		{
			get
			{
				return InputTextBox.Text;
			}

			set
			{
				InputTextBox.Text = value;
			}
		}
		private void OkButtonClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
		private void CancelButtonClick(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
