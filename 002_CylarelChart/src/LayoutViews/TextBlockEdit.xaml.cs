using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for TextBlockEdit.xaml, the editor ChartUtilities.GetViewByData opens for a TextBlock.
    /// </summary>
    public partial class TextBlockEdit : UserControl
    {
        public static readonly DependencyProperty TextBlockProperty =
            DependencyProperty.Register("TextBlock", typeof(Layouts.TextBlock), typeof(TextBlockEdit),
                new PropertyMetadata(null, TextBlockDependencyPropertyChanged));

        public TextBlockEdit()
        {
            InitializeComponent();
        }

        public Layouts.TextBlock TextBlock
        {
            get { return (Layouts.TextBlock)GetValue(TextBlockProperty); }
            set { SetValue(TextBlockProperty, value); }
        }

        /// <summary>
        /// The text block ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void TextBlockDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlockEdit oTextBlockEdit = (TextBlockEdit)d;
            Layouts.TextBlock newTextBlock = (Layouts.TextBlock)e.NewValue;
            if (newTextBlock != null)
            {
                oTextBlockEdit.DataContext = newTextBlock;
                // The nested style editor works on the text block's own style.
                oTextBlockEdit.m_oRegionStyleEdit.RegionStyle = newTextBlock.Style;
            }
        }
    }
}
