namespace Cylarel.Licensing.LicenseManager.Windows
{
    using Cylarel.Licensing.DataServiceClient.DataEntities;

    using Telerik.Windows.Controls;

    /// <summary>
    /// Interaction logic for SelectLicenseTypeWindow.xaml
    /// </summary>
    public partial class SelectLicenseTypeWindow : ChildWindow
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectLicenseTypeWindow"/> class.
        /// </summary>
        public SelectLicenseTypeWindow()
        {
            // Must run before any property below is used, since LicenseType reads and writes the
            // named child view.
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the license type
        /// </summary>
        public LicenseType LicenseType
        {
            get
            {
                // The window stores no value of its own; this always reflects what the embedded
                // view currently holds.
                return this.LicenseTypeView.LicenseType;
            }

            set
            {
                this.LicenseTypeView.LicenseType = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handle window loaded event (setup)
        /// </summary>
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The view only receives the owner's main window here, on load, not at construction.
            this.LicenseTypeView.MainWindow = this.OwnerMainWindow;
        }

        /// <summary>
        /// Handle OK button click event
        /// </summary>
        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // True makes the caller's dialog result positive.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        #endregion
    }
}
