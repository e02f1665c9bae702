/*
 * A modal error dialog that shows a short message, the full message when it is long, and a details
 * text, then closes with true from OK or false from Cancel. Assigning MessageBoxButton stores the
 * choice, shows or hides the cancel button and sets header and hint texts from resource strings,
 * so it should be set before the window is shown.
 */
using Cylarel.Licensing.DataExchange;
using Cylarel.Licensing.LicenseManager.Resources;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.DataServiceClient;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for ExceptionWindow.xaml
    /// </summary>
    public partial class ExceptionWindow : Window
    {
        /// <summary>
        /// Backing value for MessageBoxButton; the getter returns this and never reads the controls
        /// back.
        /// </summary>
        private MessageBoxButton _messageBoxButton;

        public ExceptionWindow()
        {
            InitializeComponent();
        }

        public string Message
        {
            get
            {
                // The full-text box is written only in the long-message branch, so this getter
                // returns the untruncated text only when the message was longer than 200
                // characters.
                return fullMessageBox.Text;
            }
            set
            {
                if (value == null)
                {
                    messageText.Text = value;
                    fullMessageBox.Visibility = Visibility.Collapsed;
                    // Zeroing row 1 removes the space the collapsed full-text box would otherwise
                    // leave empty.
                    layoutGrid.RowDefinitions[1].Height = new GridLength(0);
                }
                else if (value.Length > 200)
                {
                    // Example: a 250-character message shows its first 195 characters plus
                    // Constants.HTMLNEW_LINE here, and the box below receives all 250.
                    messageText.Text = value.Substring(0, 195) + Constants.HTMLNEW_LINE;
                    fullMessageBox.Text = value;
                    fullMessageBox.Visibility = Visibility.Visible;
                }
                else
                {
                    messageText.Text = value;
                    fullMessageBox.Visibility = Visibility.Collapsed;
                    layoutGrid.RowDefinitions[1].Height = new GridLength(0);
                }
            }
        }

        public string Details
        {
            get
            {
                return detailsBox.Text;
            }
            set
            {
                detailsBox.Text = value;
            }
        }

        public bool CancelVisible
        {
            get
            {
                // IsVisible reports actual rendering, so it can read false before the window is
                // displayed even after true was set.
                return this.cancelButton.IsVisible;
            }
            set
            {
                this.cancelButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public MessageBoxButton MessageBoxButton
        {
            get
            {
                return _messageBoxButton;
            }
            set
            {
                _messageBoxButton = value;

                // Any value other than the three handled cases only updates the stored field and
                // leaves the buttons and texts as they were.
                switch (value)
                {
                    case MessageBoxButton.OK:
                        CancelVisible = false;
                        this.headerText.Text = Messages.ResourceText55;
                        break;
                    case MessageBoxButton.OKCancel:
                        CancelVisible = true;
                        this.headerText.Text = Messages.ResourceText55;
                        this.hintText.Text = Messages.ResourceText07;
                        break;
                    case MessageBoxButton.YesNo:
                        CancelVisible = true;
                        this.headerText.Text = Messages.ResourceText78;
                        this.hintText.Text = Messages.ResourceText54;
                        break;

                }
            }
        }


        private void okButtonClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
            // return this value.
            DialogResult = true;
        }

        private void cancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
