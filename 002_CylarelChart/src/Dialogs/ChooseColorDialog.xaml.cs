using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Cylarel.Chart.Dialogs
{
    /// <summary>
    /// The colour dialog ColorEdit opens on a double click: a colour is picked from the HSV
    /// spectrum or typed in any form the layout files use (a name, #AARRGGBB, 0xAARRGGBB or A,R,G,B).
    /// </summary>
    public partial class ChooseColorDialog : Window
    {
        private Color m_oSelectedColor;

        public ChooseColorDialog()
        {
            InitializeComponent();
            m_lstSpectrum.ItemsSource = ChartUtilities.GenerateHsvSpectrum();
        }

        public Color SelectedColor
        {
            get { return m_oSelectedColor; }
            set
            {
                m_oSelectedColor = value;
                m_oPreview.Fill = new SolidColorBrush(value);
                txtColor.Text = ResourceLoader.ColorToString(value);
            }
        }

        private void SpectrumSelected(object sender, SelectionChangedEventArgs e)
        {
            if (m_lstSpectrum.SelectedItem != null)
            {
                SelectedColor = (Color)m_lstSpectrum.SelectedItem;
            }
        }

        /// <summary>
        /// Text that is no colour gives back the colour chosen before.
        /// </summary>
        private void ColorTextLostFocus(object sender, RoutedEventArgs e)
        {
            SelectedColor = ResourceLoader.GetColor(txtColor.Text, m_oSelectedColor);
        }

        private void cmdOK_Clicked(object sender, RoutedEventArgs e)
        {
            // OK by the Enter key leaves the focus in the text box, so its text is read here too.
            SelectedColor = ResourceLoader.GetColor(txtColor.Text, m_oSelectedColor);
            this.DialogResult = true;
        }
    }
}
