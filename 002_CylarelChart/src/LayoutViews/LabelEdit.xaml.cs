using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for LabelEdit.xaml, the editor ChartUtilities.GetViewByData opens for a Label.
    /// </summary>
    public partial class LabelEdit : UserControl
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(Layouts.Label), typeof(LabelEdit),
                new PropertyMetadata(null, LabelDependencyPropertyChanged));

        public LabelEdit()
        {
            InitializeComponent();
        }

        public Layouts.Label Label
        {
            get { return (Layouts.Label)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// The label ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void LabelDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LabelEdit oLabelEdit = (LabelEdit)d;
            Layouts.Label newLabel = (Layouts.Label)e.NewValue;
            if (newLabel != null)
            {
                oLabelEdit.DataContext = newLabel;
                // The nested style editor works on the label's own style.
                oLabelEdit.m_oRegionStyleEdit.RegionStyle = newLabel.Style;
            }
        }
    }
}
