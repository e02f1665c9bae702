namespace Cylarel.Licensing.LicenseManager.Windows
{
    using Telerik.Windows.Controls;

    public partial class ShowTextWindow
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowTextWindow"/> class.
        /// </summary>
        public ShowTextWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the text to show.
        /// </summary>
        public string TextToShow
        {
            get
            {
                // Reads the box itself, so any edits made in the window are returned.
                return this.TextDisplay.Text;
            }

            set
            {
                this.TextDisplay.Text = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handle OK button click event
        /// </summary>
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Wired to the OK button. WPF throws if DialogResult is set on a window not opened
            // with ShowDialog.
            this.DialogResult = true;
        }

        /// <summary>
        /// Handle copy button click event
        /// </summary>
        private void CopyButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Without the copy flag, the text is not kept on the clipboard after the application
            // exits.
            System.Windows.Clipboard.SetDataObject(this.TextDisplay.Text);
        }

        #endregion
    }
}
