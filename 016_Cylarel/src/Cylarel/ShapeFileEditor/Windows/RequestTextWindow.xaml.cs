/*
 * A modal prompt that shows a caller-set label beside a text box and returns OK or Cancel through
 * DialogResult. Callers set Label, and optionally EnteredText, before showing it, then read
 * EnteredText afterwards.
 */
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for RequestTextWindow.xaml
    /// </summary>
    public partial class RequestTextWindow : Window
    {
        public RequestTextWindow()
        {
            InitializeComponent();
        }

        void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public string Label
        {
            set
            {
                // A colon is appended, so "Name" is shown as "Name:".
                this.LabelBlock.Text = value + ":";
            }
        }

        public string EnteredText
        {
            set
            {
                this.EnteredTextBox.Text = value;
            }
            get
            {
                return this.EnteredTextBox.Text;
            }
        }
    }
}
