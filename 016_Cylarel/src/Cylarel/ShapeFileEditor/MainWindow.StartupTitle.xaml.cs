/*
 * Part of the main window class: a static constructor sets the startup title once, and a private
 * helper closes the window.
 */
namespace Cylarel.ShapeFileEditor
{
    using System.Windows;
    using System.Windows.Controls;

    using Telerik.Windows;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;

    using Microsoft.Win32;

    using Cylarel.MapShapeData.Load;
    using Cylarel.ShapeFileEditor.Controls;
    using Cylarel.ShapeFileEditor.Models;

    using Licensing;
    
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider
    {
        /// <summary>
        /// Runs once, before the first MainWindow is created or any static member is used, so
        /// StartupTitle already holds its value when instances exist.
        /// </summary>
        static MainWindow()
        {
            StartupTitle = ResourceKeys.hh;
        }

        /// <summary>
        /// Window.Close raises Closing, where handlers can still cancel the close.
        /// </summary>
        private void CloseMainWindow()
        {
            Close();
        }
    }
}
