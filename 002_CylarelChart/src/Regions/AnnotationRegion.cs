/*
 * Shows an annotation's text inside a chart shape region, with a TextBlock child for display and a
 * FormattedText copy for measuring. The constructor builds the TextBlock, fills both from the
 * annotation through UpdateRegion, then registers the region with its annotation. SetMaxTextSize
 * fits the text width to a cell, minus shadow and border. ContentSize and ArrangeOverride then
 * read the FormattedText limits to size and place the TextBlock at ContentPoint. The context menu
 * exposes the annotation's parameters, shape and fill, and a delete action that removes the
 * annotation from the chart layout's list.
 */
using System;
using System.Linq;
using Cylarel.Chart.Layouts;
using System.Windows;
using Cylarel.Chart.Licensing;
using System.Windows.Controls;
using System.Windows.Media;

using Res = Cylarel.Chart.Resources.Messages;
using TextBlock = System.Windows.Controls.TextBlock;

namespace Cylarel.Chart.Regions {
    internal class AnnotationRegion : ShapedRegion {
        private Annotation m_oAnnotation;

        private FormattedText m_oFormattedText ;

        private TextBlock m_oTextBlockControl ;

        /// <summary>
        /// Registers this type as its own default style key, so a theme style keyed to
        /// AnnotationRegion is found for it.
        /// </summary>
        static AnnotationRegion() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata( typeof( AnnotationRegion ),
                new FrameworkPropertyMetadata( typeof( AnnotationRegion ) ) );

        }

        public AnnotationRegion( License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Annotation aoAnnotation )
            : base( aoLicense, aoChart, aoAnnotation.Style.Fill, aoAnnotation.ShapeDefinition ) {

            this.m_oAnnotation = aoAnnotation ;

            m_oTextBlockControl = new TextBlock() ;
            this.Children.Add( m_oTextBlockControl ) ;

            // Must run before anything reads TextSize, ContentSize or ArrangeOverride, since those
            // dereference the FormattedText it creates.
            UpdateRegion() ;

            m_oAnnotation.AddRegion( this ) ;
        }

        /// <summary>
        /// Built once on first request and reused after that. The three view items share
        /// ShowParameters and differ only in the object they pass: the annotation, its shape
        /// definition, or its fill.
        /// </summary>
        protected override void CreateContextMenuOnDemand() {
            if ( this.ContextMenu == null ) {

                this.ContextMenu = new ContextMenu() ;
                this.ContextMenu.Items.Add( CreateMenuItem( Res.Parameters, "Resources\\Properties.png", new RoutedEventHandler( ShowParameters ), m_oAnnotation ) );
                this.ContextMenu.Items.Add( CreateMenuItem( Res.ShapeDefinitionView, ChartUtilities.GetImageURIByData( m_oAnnotation.ShapeDefinition ), new RoutedEventHandler( ShowParameters ), m_oAnnotation.ShapeDefinition ) );
                this.ContextMenu.Items.Add( CreateMenuItem( Res.FillView, "Resources\\Fill.png", new RoutedEventHandler( ShowParameters ), m_oAnnotation.Style.Fill ) );
                this.ContextMenu.Items.Add( CreateMenuItem( Res.Delete, "Resources\\trashcan.png", new RoutedEventHandler( DeleteAnnotation ) ) );

            }
        }


        public Size TextSize {
            get { return new Size( m_oFormattedText.Width , m_oFormattedText.Height ); }
        }

        /// <summary>
        /// Rebuilds the measured text from the annotation's current text and style, then copies the
        /// text and alignment onto the TextBlock so the two stay in step.
        /// </summary>
        internal  override void UpdateRegion() {
            m_oFormattedText = CreateFormattedText( m_oAnnotation.Text, m_oAnnotation.Style ) ;

            // Pins the limits to the natural measured size. Empty text measures zero, so both
            // limits are left unset in that case.
            if ( m_oFormattedText.Height > 0 )
                m_oFormattedText.MaxTextHeight = m_oFormattedText.Height ;

            if ( m_oFormattedText.Width > 0 )
                m_oFormattedText.MaxTextWidth = m_oFormattedText.Width ;
            
            m_oFormattedText.TextAlignment = m_oAnnotation.TextAlignment ;

            SetTextBoxStyle( ref m_oTextBlockControl, m_oAnnotation.Style ) ; 
            m_oTextBlockControl.Text = m_oAnnotation.Text ;
            m_oTextBlockControl.TextAlignment = m_oAnnotation.TextAlignment ;
        }

        public void SetMaxTextSize( Size aoCellSize ) {
            Size s = new Size( aoCellSize.Width, aoCellSize.Height ) ;
            Rect r = new Rect( 0, 0, aoCellSize.Width, aoCellSize.Height ) ;

            // The shadow deduction only changes r, and only the Rectangle case copies r into s.
            // Other shapes ignore it.
            if ( m_oFill.ShowShadow ) {
                r.Width -= m_oFill.ShadowDepth ;
                r.Height -= m_oFill.ShadowDepth ;
            }

            switch ( m_oAnnotation.ShapeDefinition.ShapeType ) {
               
                case ShapeType.Rectangle :
                    if ( m_oAnnotation.Style.Fill.ShowBorder ) {
                        r = m_oAnnotation.Style.Fill.Border.GetInnerRectangle( r, m_oAnnotation.ShapeDefinition.RadiusX, m_oAnnotation.ShapeDefinition.RadiusY ) ;
                    }

                    s.Width = r.Width ;
                    s.Height = r.Height ;
                    break ;

                case ShapeType.Trapezium :
                    // Removes the border from both sides. For example, a 100×40 cell with a border
                    // width of 2 gives 96×36.
                    s.Width = s.Width - ( m_oAnnotation.Style.Fill.ShowBorder ? 2 * m_oAnnotation.Style.Fill.Border.Width : 0 ) ;
                    s.Height = s.Height - ( m_oAnnotation.Style.Fill.ShowBorder ? 2 * m_oAnnotation.Style.Fill.Border.Width : 0 ) ;
                    break ;

                case ShapeType.Pie :
                    s.Width = s.Width - ( m_oAnnotation.Style.Fill.ShowBorder ? 2 * m_oAnnotation.Style.Fill.Border.Width : 0 ) ;
                    s.Height = s.Height - ( m_oAnnotation.Style.Fill.ShowBorder ? 2 * m_oAnnotation.Style.Fill.Border.Width : 0 ) ;
                    break ;
            }

            // Width always takes the fitted cell width. Height never drops below the current
            // limit: measured height 20 with a fitted height of 36 gives 36, and measured 50 keeps
            // 50.
            m_oFormattedText.MaxTextWidth = s.Width ;
            m_oFormattedText.MaxTextHeight = Math.Max( m_oFormattedText.MaxTextHeight, s.Height );
        }

        public override Size ContentSize {
            get {
                // Empty or null text reports zero size, so the region reserves no text area.
                if ( !string.IsNullOrEmpty(m_oAnnotation.Text)) {
                    return new Size( m_oFormattedText.MaxTextWidth, m_oFormattedText.MaxTextHeight ) ;
                } else {
                    return new Size( 0, 0 ) ;
                }
            }
        }

        protected override Size ArrangeOverride( Size finalSize ) {
            base.ArrangeOverride( finalSize ) ;

            // the point where the text should be placed.
            Point textStartPoint = ContentPoint ;

            m_oTextBlockControl.Width = m_oFormattedText.MaxTextWidth ;
            m_oTextBlockControl.Height = m_oFormattedText.MaxTextHeight ;
            m_oTextBlockControl.InvalidateVisual() ;
            // Arranged at ContentSize, which is zero for empty text even though Width and Height
            // were set above.
            m_oTextBlockControl.Arrange( new Rect( textStartPoint, ContentSize ) );

            Canvas.SetLeft( m_oTextBlockControl, textStartPoint.X) ;
            Canvas.SetTop( m_oTextBlockControl, textStartPoint.Y ) ;

            return finalSize;
        }

        internal Annotation Annotation {
            get {
                return this.m_oAnnotation ;
            }
        }

        /// <summary>
        /// Only removes the annotation from the layout's annotation list. Nothing in this method
        /// detaches the region itself.
        /// </summary>
        public void DeleteAnnotation(object sender, RoutedEventArgs e ) {
            this.m_Chart.Layout.AnnotationList.RemoveAnnotation( this.m_oAnnotation ) ;
        }
    }
}
