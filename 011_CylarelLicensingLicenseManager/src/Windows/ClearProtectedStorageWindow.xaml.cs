/*
 * Lets a user pick a licence file and have the domain layer clear its protected section for a
 * given version, optionally while impersonating another Windows account. The logon button checks
 * the path and, if asked, calls LogonUser and impersonates the returned token. It then turns the
 * version into XML and runs the ClearProtectedSection operation, reporting results and errors
 * through the owning MainWindow. Whatever happens, the finally block undoes impersonation and then
 * releases the identity and the token, in that order.
 */
namespace Cylarel.Licensing.LicenseManager.Windows
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Xml.Linq;
    using Cylarel.Licensing.Common;
    using Cylarel.Licensing.DataServiceClient.DataEntities;
    using Version = Cylarel.Licensing.DataServiceClient.DataEntities.Version;

    public partial class ClearProtectedStorageWindow
    {
        /// <summary>
        /// Version whose data is serialised into the operation request; it is fixed at
        /// construction.
        /// </summary>
        private readonly Version version;
        private readonly int percent;
        /// <summary>
        /// Set to true by the constructor, which makes a non-empty file path mandatory in
        /// btnLogon_Click.
        /// </summary>
        private readonly bool isfile;
        private MainWindow handler;

        /// <summary>
        /// Clears the protected storage of a licence file of the version.
        /// </summary>
        public ClearProtectedStorageWindow(Version version)
        {
            InitializeComponent();
            this.version = version;
            this.isfile = true;
        }

        /// <summary>
        /// Casts Owner to MainWindow on first use and caches it; the value stays null while the
        /// owner is not a MainWindow.
        /// </summary>
        private MainWindow Handler
        {
            get
            {
                if (this.handler == null && Owner != null && Owner is MainWindow)
                    this.handler = (MainWindow)Owner;
                return this.handler;
            }
        }

        /// <summary>
        /// With SetLastError the Win32 error of a failed logon is kept, so the parameterless
        /// Win32Exception thrown after a false return carries that error code and message.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
                                              LogonType logonType, int dwLogonProvider, ref IntPtr phToken);

        /// <summary>
        /// These values are the Win32 LOGON32_LOGON_* logon type constants and are passed straight
        /// to LogonUser.
        /// </summary>
        internal enum LogonType
        {
            Interactive = 2,
            Network = 3,
            Batch = 4,
            Service = 5,
            Unlock = 7,
            NetworkCleartText = 8,
            NewCredentials = 9,
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern Boolean CloseHandle(IntPtr handle);
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool DuplicateToken(IntPtr ExistingTokenHandle, int SECURITY_IMPERSONATION_LEVEL, ref IntPtr DuplicateTokenHandle);

        private void btnLogon_Click(object sender, RoutedEventArgs e)
        {
            // Trim makes a whitespace-only path count as empty; the user is told, the box gets
            // focus and no logon is tried.
            if (this.isfile && string.IsNullOrEmpty(this.FilePathTextBox.Text.Trim()))
            {
                MessageBox.Show(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText52,
                                Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Hand);
                Keyboard.Focus(this.FilePathTextBox);
                return;
            }
            // Declared outside the try so the finally block can release whatever was acquired
            // before a failure.
            IntPtr tokenHandle = new IntPtr(0);
            WindowsImpersonationContext impersonatedUser = null;
            WindowsIdentity newId = null;
            try
            {
                if (this.ImpersonateCheckBox.IsChecked == true)
                {
                    // Call LogonUser to obtain a handle to an access token.
                    tokenHandle = IntPtr.Zero;

                    string userName = this.UsernameTextBox.Text;
                    string domainName = this.DomainTextBox.Text;
                    string pwd = this.PasswordInput.Password;
                    LogonType type = LogonType.Interactive; 
                    // Provider 0 selects the default logon provider; on success tokenHandle
                    // receives an access token for the given user.
                    bool returnValue = LogonUser(userName, domainName, pwd, type,
                                                 0, ref tokenHandle);

                    if (returnValue == false)
                    {
                        throw new System.ComponentModel.Win32Exception();
                    }

                    newId = new WindowsIdentity(tokenHandle);
                    // From here until Undo in the finally block the thread runs as the logged-on
                    // user, so the operation below executes under that account.
                    impersonatedUser = newId.Impersonate();

                }
                // The version is copied into a Version element by CopyFromObject and sent as XML
                // text.
                var custom = new XElement("Version");
                custom.CopyFromObject(this.version);


                try
                {
                    // The trimmed path and the version XML are the two arguments; a Success code
                    // means Data holds a bool.
                    var result = DomainProcessor.ExecuteOperation("ClearProtectedSection", new object[] { this.FilePathTextBox.Text.Trim(), custom.ToString() });
                    if (result.Code == OperationProcessingCode.Success)
                    {
                        // A true result shows ResourceText58 and false shows ResourceText47, while
                        // an Error code instead forwards the result's exception with an empty
                        // caption.
                        var res = (bool)result.Data;
                        if (res)
                        {
                            this.Handler.Message(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText58);
                        }
                        else
                        {
                            this.Handler.Message(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText47);
                        }
                    }
                    else
                    {
                        this.Handler.HandleException("", result.Exception);
                    }
                }
                catch (Exception ex)
                {
                    // This inner catch covers failures of the operation call itself; logon and
                    // impersonation failures reach the outer catch with a different caption.
                    Handler.HandleException("Key can't be deleted from database.", ex);
                }
            }
            catch (Exception exception)
            {
                Handler.HandleException("Clear protected storage error:", exception);
            }
            finally
            {
                // Undo is called only when impersonation was started.
                if (impersonatedUser != null)
                {
                    // Stop impersonating the user.
                    impersonatedUser.Undo();
                    // Undo must come before Dispose so the thread returns to its own identity
                    // before the context is released; when the checkbox is unchecked the context,
                    // identity and token stay null or zero and nothing is released.
                    impersonatedUser.Dispose();
                }

                if (newId != null)
                    newId.Dispose();

                // Free the tokens.
                if (tokenHandle != IntPtr.Zero)
                    CloseHandle(tokenHandle);
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            var findDialog = new Microsoft.Win32.OpenFileDialog();
            // WinStore versions browse for .appxlc files and desktop versions for .lic files; the
            // chosen name only fills the text box.
            if (this.version.IsWinStore)
            {
                findDialog.Title = "Search WinStore License File";
                findDialog.Filter = "WinStore License files|*.appxlc|All files|*.*";
            }
            else
            {
                findDialog.Title = "Search Desktop License File";
                findDialog.Filter = "Desktop License files|*.lic|All files|*.*";
            }
            var result = findDialog.ShowDialog();
            if (result == true)
            {
                this.FilePathTextBox.Text = findDialog.FileName;
            }
        }
    }
}
