namespace Cylarel.Licensing.LicenseManager.Views
{
    using Cylarel.Licensing.DataServiceClient.DataEntities;

    public partial class CustomerSaleDetailsView
    {
        /// <summary>
        /// Notifications carrying this property name are dropped in DataPropertyChanged.
        /// </summary>
        private const string IgnoredPropertyName = "IgnoredPropertyName";

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerSaleDetailsView"/> class.
        /// </summary>
        public CustomerSaleDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes the main window on to the child views.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // Both child views always share this view's main window.
            this.CustomerDetail.MainWindow = this.MainWindow;
            this.PurchaseDetail.MainWindow = this.MainWindow;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The on data property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void DataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // These names return before the base handler runs, so they never trigger ApplyChanges.
            if (e.PropertyName == LicenseCollectionView.SelectedLicensePropertyName || e.PropertyName == IgnoredPropertyName)
            {
                return;
            }
            base.DataPropertyChanged(sender, e);
            // Marshals to this view's dispatcher thread and blocks the raising thread until
            // ApplyChanges(true) returns.
            this.Dispatcher.Invoke(
                new System.Action(delegate
                    {
                        this.ApplyChanges(true);
                    }));
        }

        #endregion
    }
}
