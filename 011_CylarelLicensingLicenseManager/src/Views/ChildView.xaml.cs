/*
 * Base UserControl for views hosted by MainWindow. Assigning MainWindow calls the
 * OnMainWindowChanged hook so a subclass can react to its host. SaveLayoutAsString returns an
 * empty string unless a subclass overrides it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public class ChildView : UserControl
    {
        MainWindow _mainWindow;
        public ChildView()
        {
        }
        internal MainWindow MainWindow
        {
            get
            {
                return _mainWindow;
            }
            // The hook runs on every assignment, including null or the same window again, so
            // overrides must handle those cases.
            set
            {
                _mainWindow = value;
                OnMainWindowChanged();
            }
        }
        internal virtual string SaveLayoutAsString()
        {
            return string.Empty;
        }
        protected virtual void OnMainWindowChanged()
        {
        }
    }
}
