/*
 * Modal dialog that reads one short text value under a caller-set label. OK and Cancel set
 * DialogResult. The optional search button calls the SearchClick handler and puts the string it
 * returns into the text box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public partial class ReadShortTextWindow : Window
    {
        public delegate string SearchHandler(ReadShortTextWindow window);

        /// <summary>
        /// Private backing delegate for the public SearchClick event.
        /// </summary>
        private event SearchHandler searchEvent;

        public ReadShortTextWindow()
        {
            InitializeComponent();
        }

        public string Label
        {
            get { return LabelText.Text; }
            set { LabelText.Text = value; }
        }

        public string Value
        {
            get { return ValueBox.Text; }
            set { ValueBox.Text = value; }
        }

        public Button SearchButton
        {
            get { return SearchBtn; }
        }

        public event SearchHandler SearchClick
        {
            add { searchEvent += value; }
            remove { searchEvent -= value; }
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            // The handler is copied to a local before the null check. If several handlers are
            // attached, only the last one's return value reaches Value.
            SearchHandler handler = searchEvent;
            if (handler != null)
            {
                Value = handler(this);
            }
        }
    }
}
