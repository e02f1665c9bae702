using System;
using System.Linq;
using System.Windows.Markup;
using Cylarel.Licensing.LicenseManager.GuiSettings;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for EMailTabView.xaml.
    /// </summary>
    public partial class EMailTabView : ChildView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EMailTabView"/> class.
        /// </summary>
        public EMailTabView()
        {
            this.InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Apply new changes.
        /// </summary>
        /// <param name="saveSettings">if set to <c>true</c> [save settings].</param>
        public void ApplyChanges(bool saveSettings = true)
        {
            // Settings live in the config tab; this view only forwards to it.
            this.ConfigTab.ApplyChanges(saveSettings);
        }


        /// <summary>
        /// Saves layout as string.
        /// </summary>
        /// <returns>
        /// Layout as string.
        /// </returns>
        internal override string SaveLayoutAsString()
        {
            // The saved layout is the config tab's layout only.
            return this.ConfigTab.SaveLayoutAsString();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called when the main window of the view changes.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            TabSettings tabSettings = null;
            base.OnMainWindowChanged();
            // Both child tabs get the same main window, so they bind to its shared data and
            // settings.
            this.ConfigTab.MainWindow = this.MainWindow;

            this.StopListTab.MainWindow = this.MainWindow;

            if (this.MainWindow != null)
            {
                TabSettingsCollection tabSettingsCollection = this.MainWindow.GuiConfig2.TabSettings;
                // Layouts are stored per tab by full type name; the first match wins, and with
                // none the default layout stays.
                tabSettings = tabSettingsCollection.Where(item => item.Type == this.GetType().FullName).FirstOrDefault();
                if (tabSettings != null)
                {
                    this.ConfigTab.LoadDockingLayout(tabSettings.DockingSettings);

                    if (this.ConfigTab.DockingPanel != null)
                    {
                        // Forces a new measure pass so the panel is sized for the layout just
                        // loaded.
                        this.ConfigTab.DockingPanel.InvalidateMeasure();
                    }
                }
            }
        }
        #endregion
    }
}
