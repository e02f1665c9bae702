/*
 * WPF window that hands its XAML-defined progress bar to callers and reactivates its owner window
 * once it has closed.
 */
using System;
using System.Windows;

namespace Cylarel.Licensing.CommonUI
{
    /// <summary>
    /// Interaction logic for WaitWindow.xaml
    /// </summary>
    public partial class WaitWindow : Window
    {
        /// <summary>
        /// ctor
        /// </summary>
        public WaitWindow()
        {
            InitializeComponent();
        }

        private void WindowClosed(object sender, EventArgs e)
        {
            // Skipped when no owner was set, so a standalone window closes without activating
            // another window.
            if (this.Owner != null)
                this.Owner.Activate();
        }

        private void WindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns the control itself, so callers set its Value or IsIndeterminate directly, and
        /// other threads must go through the window's Dispatcher.
        /// </summary>
        public System.Windows.Controls.ProgressBar Bar
        {
            get 
            {
                return this.progressBar;
            }
        }
    }
}
