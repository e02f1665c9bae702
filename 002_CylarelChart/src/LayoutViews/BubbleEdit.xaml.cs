using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for BubbleEdit.xaml, the editor ChartUtilities.GetViewByData opens for a Bubble.
    /// </summary>
    public partial class BubbleEdit : UserControl
    {
        public static readonly DependencyProperty BubbleProperty =
            DependencyProperty.Register("Bubble", typeof(Bubble), typeof(BubbleEdit),
                new PropertyMetadata(null, BubbleDependencyPropertyChanged));

        public BubbleEdit()
        {
            InitializeComponent();
        }

        public Bubble Bubble
        {
            get { return (Bubble)GetValue(BubbleProperty); }
            set { SetValue(BubbleProperty, value); }
        }

        /// <summary>
        /// The bubble ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void BubbleDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BubbleEdit oBubbleEdit = (BubbleEdit)d;
            Bubble newBubble = (Bubble)e.NewValue;
            if (newBubble != null)
            {
                oBubbleEdit.DataContext = newBubble;
            }
        }
    }
}
