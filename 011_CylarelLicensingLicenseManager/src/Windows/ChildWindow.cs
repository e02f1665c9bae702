/*
 * Base window that finds its MainWindow owner on first access, keeps it and then calls
 * OnMainWindowChanged once.
 */
using System.Windows;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public class ChildWindow : Window
    {
        private MainWindow _mainWindow;

        protected MainWindow OwnerMainWindow
        {
            get
            {
                // If Owner is unset or not a MainWindow, this returns null and tries again on the
                // next read. The hook runs only when the property is read.
                if (_mainWindow == null && Owner != null)
                    if (Owner is MainWindow)
                    {
                        _mainWindow = (MainWindow)Owner;
                        OnMainWindowChanged();
                    }

                return _mainWindow;
            }
        }

        protected virtual void OnMainWindowChanged()
        {

        }
    }
}
