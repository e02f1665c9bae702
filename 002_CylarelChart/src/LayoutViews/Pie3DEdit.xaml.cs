using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for Pie3DEdit.xaml, the editor ChartUtilities.GetViewByData opens for a Pie3D.
    /// </summary>
    public partial class Pie3DEdit : UserControl
    {
        public static readonly DependencyProperty Pie3DProperty =
            DependencyProperty.Register("Pie3D", typeof(Pie3D), typeof(Pie3DEdit),
                new PropertyMetadata(null, Pie3DDependencyPropertyChanged));

        public Pie3DEdit()
        {
            InitializeComponent();
        }

        public Pie3D Pie3D
        {
            get { return (Pie3D)GetValue(Pie3DProperty); }
            set { SetValue(Pie3DProperty, value); }
        }

        /// <summary>
        /// The pie ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void Pie3DDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Pie3DEdit oPie3DEdit = (Pie3DEdit)d;
            Pie3D newPie3D = (Pie3D)e.NewValue;
            if (newPie3D != null)
            {
                oPie3DEdit.DataContext = newPie3D;
            }
        }
    }
}
