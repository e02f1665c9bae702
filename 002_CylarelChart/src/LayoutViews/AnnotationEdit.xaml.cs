using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for AnnotationEdit.xaml, the editor ChartUtilities.GetViewByData opens for a Annotation.
    /// </summary>
    public partial class AnnotationEdit : UserControl
    {
        public static readonly DependencyProperty AnnotationProperty =
            DependencyProperty.Register("Annotation", typeof(Annotation), typeof(AnnotationEdit),
                new PropertyMetadata(null, AnnotationDependencyPropertyChanged));

        public AnnotationEdit()
        {
            InitializeComponent();
        }

        public Annotation Annotation
        {
            get { return (Annotation)GetValue(AnnotationProperty); }
            set { SetValue(AnnotationProperty, value); }
        }

        /// <summary>
        /// The annotation ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void AnnotationDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AnnotationEdit oAnnotationEdit = (AnnotationEdit)d;
            Annotation newAnnotation = (Annotation)e.NewValue;
            if (newAnnotation != null)
            {
                oAnnotationEdit.DataContext = newAnnotation;
                // The nested editors work on the note's own location and style.
                oAnnotationEdit.m_oLocationEdit.Location = newAnnotation.Location;
                oAnnotationEdit.m_oRegionStyleEdit.RegionStyle = newAnnotation.Style;
            }
        }
    }
}
