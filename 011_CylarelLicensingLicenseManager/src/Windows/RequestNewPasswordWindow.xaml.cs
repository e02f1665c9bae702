/*
 * Password dialog with old, new and confirm boxes that only collects input. Setting OldPassword
 * never fills the box; it only enables it or moves focus. Checking the old password and comparing
 * new with confirm is left to the caller.
 */
using System.Windows;
using System.Windows.Input;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public partial class RequestNewPasswordWindow : Window
    {
        public RequestNewPasswordWindow()
        {
            InitializeComponent();
        }

        public string OldPassword
        {
            get { return OldPasswordBox.Password; }
            set
            {
                // A null or empty stored password disables the old box and puts focus on the
                // new-password box.
                OldPasswordBox.IsEnabled = !string.IsNullOrEmpty(value);
                if (!OldPasswordBox.IsEnabled)
                {
                    FocusManager.SetFocusedElement(this, NewPasswordBox);
                }
            }
        }

        public string NewPassword
        {
            get { return NewPasswordBox.Password; }
        }

        public string ConfirmPassword
        {
            get { return ConfirmPasswordBox.Password; }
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
