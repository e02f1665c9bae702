/*
 * Decorates a chart region by stacking two child layers, an image-border layer and a geometry
 * layer, and laying them out from the region's ShapeParameters and Fill. It also holds static
 * helpers that turn shape parameters and brush descriptions into WPF geometries, brushes and
 * bitmap effects. The Fill setter hands one Fill object to both children and sets the drop shadow,
 * and ArrangeOverride then works out each layer's rectangle from that Fill. Fill must therefore be
 * set before an arrange pass whenever ShapeParameters is non-null. DrawShape sends each shape
 * through DrawShapeNoImageBorder, which builds a geometry and a brush. DrawImageRectangle draws a
 * nine-piece image border and a background image and returns the inner rectangle that is left.
 */
using System;

namespace Cylarel.Chart.Regions
{
    /// <summary>
    /// 用于装饰图表区域
    /// </summary>
    internal class ChartRegionDecorator : BaseChartRegion
    {
        #region private Fields
        /// <summary>
        /// The Fill setter passes this same instance to both child layers. ArrangeOverride reads it
        /// again on every pass for the shadow depth and the border insets.
        /// </summary>
        private Layouts.Fill m_oFill;//装饰参数
        /// <summary>
        /// Only Type is read for every shape, and Rectangle and the radii only for rectangles.
        /// While it is null, ArrangeOverride leaves both children as they were.
        /// </summary>
        private ShapeParameters m_oShapeParameters;//图表区域形状参数，主要用于确定轮廓
        /// <summary>
        /// In the rectangle case this layer gets the rectangle shrunk only for the shadow, so it
        /// covers the outer edge. It is collapsed for every other shape type.
        /// </summary>
        private ImageBorderDecoration m_oImageBorderDecoration;//图片、背景图片的控件
        /// <summary>
        /// In the rectangle case this layer gets the rectangle further shrunk by the image-border
        /// and pen insets. For every other shape type it gets the shape unchanged.
        /// </summary>
        private GeometryDecoration m_oGeometryDecoration;//背景色、边框色等的控件
        #endregion

        #region Constructors
        /// <summary>
        /// Both children are created here, so the Fill setter and ArrangeOverride can use them
        /// without null checks. Fill and ShapeParameters stay null until they are assigned.
        /// </summary>
        public ChartRegionDecorator( Licensing.License aoLicense, Layouts.Chart aoChart )
            : base( aoLicense, aoChart )
        {
            m_oImageBorderDecoration = new ImageBorderDecoration( aoLicense, aoChart );
            this.Children.Add( m_oImageBorderDecoration );
            m_oGeometryDecoration = new GeometryDecoration( aoLicense, aoChart );
            this.Children.Add( m_oGeometryDecoration );
        }
        #endregion

        #region override
        /// <summary>
        /// Rebuilds the children's shapes on each arrange pass from the current ShapeParameters and
        /// Fill. Each shown child is sized to finalSize and arranged at the origin before the base
        /// arrange runs. When ShapeParameters is non-null, Fill must be non-null, because its
        /// ShowShadow is read.
        /// </summary>
        protected override System.Windows.Size ArrangeOverride( System.Windows.Size finalSize )
        {
            // The image layer's Fill is refreshed on every pass, even when ShapeParameters is null
            // and nothing else changes.
            m_oImageBorderDecoration.Fill = this.Fill;
            if ( this.ShapeParameters != null )
            {
                if ( this.ShapeParameters.Type == Cylarel.Chart.Layouts.ShapeType.Rectangle )
                {
                    // Rect is a struct, so loRect is a copy, and the insets below do not change
                    // the rectangle held in ShapeParameters.
                    System.Windows.Rect loRect = ( this.ShapeParameters as RectangleParameters ).Rectangle;
                    if ( this.Fill.ShowShadow )
                    {
                        // This leaves ShadowDepth free on the right and bottom, where the
                        // 315-degree shadow set by the Fill setter falls. For example, a 200×100
                        // rectangle with depth 5 becomes 195×95. Math.Max stops the size going
                        // negative, which Rect's setters reject with an exception.
                        loRect.Width = Math.Max( 0, loRect.Width - this.Fill.ShadowDepth );
                        loRect.Height = Math.Max( 0, loRect.Height - this.Fill.ShadowDepth );
                    }
                    // A new RectangleParameters with the same radii is built, so the child never
                    // shares the object stored in ShapeParameters.
                    m_oImageBorderDecoration.ShapeParameters = new RectangleParameters( loRect, ( this.ShapeParameters as RectangleParameters ).RadiusX, ( this.ShapeParameters as RectangleParameters ).RadiusY );
                    m_oImageBorderDecoration.Width = finalSize.Width;
                    m_oImageBorderDecoration.Height = finalSize.Height;
                    m_oImageBorderDecoration.Visibility = System.Windows.Visibility.Visible;
                    m_oImageBorderDecoration.InvalidateVisual();
                    // The layer spans the whole region from its origin. The rectangle inside its
                    // ShapeParameters decides where it actually draws.
                    m_oImageBorderDecoration.Arrange( new System.Windows.Rect( new System.Windows.Point( 0, 0 ), finalSize ) );
                    // These pin the layer to the region's top-left corner when a Canvas lays it
                    // out.
                    System.Windows.Controls.Canvas.SetLeft( m_oImageBorderDecoration, 0 );
                    System.Windows.Controls.Canvas.SetTop( m_oImageBorderDecoration, 0 );

                    // These insets keep the geometry layer inside whatever border is drawn around
                    // it.
                    if ( this.Fill.ShowBorder )
                    {
                        if ( this.Fill.Border.HasImageBorder )
                        {
                            // The pieces follow DrawImageRectangle's 3×3 grid: 3 is the left edge,
                            // 5 the right edge, 0 the top-left corner and 6 the bottom-left
                            // corner. For example, with a 195×95 rectangle, left 10, right 12, top
                            // 8 and bottom 6, the result is X 10, Y 8, width 173, height 81.
                            loRect.X += this.Fill.Border[ 3 ].Image.PixelWidth;
                            loRect.Y += this.Fill.Border[ 0 ].Image.PixelHeight;
                            loRect.Width = Math.Max( 0, loRect.Width - ( this.Fill.Border[ 3 ].Image.PixelWidth + this.Fill.Border[ 5 ].Image.PixelWidth ) );
                            loRect.Height = Math.Max( 0, loRect.Height - ( this.Fill.Border[ 0 ].Image.PixelHeight + this.Fill.Border[ 6 ].Image.PixelHeight ) );
                        }
                        double ldblBorderWidth = this.Fill.Border.Width;//这是绘制出来的边框实际宽度的一半
                        // A WPF pen is centred on the geometry's edge, so moving each edge in by
                        // half the width keeps the whole stroke inside. For example, width 4 moves
                        // X and Y by 2 and shrinks the width and height by 4.
                        loRect.X += ldblBorderWidth / 2;
                        loRect.Y += ldblBorderWidth / 2;
                        loRect.Width = Math.Max( 0, loRect.Width - ldblBorderWidth );
                        loRect.Height = Math.Max( 0, loRect.Height - ldblBorderWidth );
                    }
                    // The same corner radii are kept on the shrunken rectangle.
                    m_oGeometryDecoration.ShapeParameters = new RectangleParameters( loRect, ( this.ShapeParameters as RectangleParameters ).RadiusX, ( this.ShapeParameters as RectangleParameters ).RadiusY );
                    // The background image is not drawn by the geometry layer in the rectangle
                    // case. In the branch below it is.
                    m_oGeometryDecoration.ShowImage = false;
                    m_oGeometryDecoration.Width = finalSize.Width;
                    m_oGeometryDecoration.Height = finalSize.Height;
                    m_oGeometryDecoration.Visibility = System.Windows.Visibility.Visible;
                    m_oGeometryDecoration.InvalidateVisual();
                    m_oGeometryDecoration.Arrange( new System.Windows.Rect( new System.Windows.Point( 0, 0 ), finalSize ) );
                    System.Windows.Controls.Canvas.SetLeft( m_oGeometryDecoration, 0 );
                    System.Windows.Controls.Canvas.SetTop( m_oGeometryDecoration, 0 );
                }
                else
                {
                    // For every non-rectangle shape, the image layer is hidden and the geometry
                    // layer draws the shape unchanged, with no shadow or border inset. It also
                    // draws the background image itself.
                    m_oImageBorderDecoration.Visibility = System.Windows.Visibility.Collapsed;
                    m_oGeometryDecoration.ShapeParameters = this.ShapeParameters;
                    m_oGeometryDecoration.ShowImage = true;
                    m_oGeometryDecoration.Width = finalSize.Width;
                    m_oGeometryDecoration.Height = finalSize.Height;
                    m_oGeometryDecoration.Visibility = System.Windows.Visibility.Visible;
                    m_oGeometryDecoration.InvalidateVisual();
                    m_oGeometryDecoration.Arrange( new System.Windows.Rect( new System.Windows.Point( 0, 0 ), finalSize ) );
                    System.Windows.Controls.Canvas.SetLeft( m_oGeometryDecoration, 0 );
                    System.Windows.Controls.Canvas.SetTop( m_oGeometryDecoration, 0 );
                }
            }
            // The base arrange runs after both children are arranged, and its size is returned.
            return base.ArrangeOverride( finalSize );
        }

        /// <summary>
        /// The children are disposed only while m_bDisposed is false. base.Dispose runs on every
        /// call, and this method itself never sets the flag.
        /// </summary>
        public override void Dispose()
        {
            if ( !m_bDisposed )
            {
                if ( m_oImageBorderDecoration != null )
                {
                    m_oImageBorderDecoration.Dispose();
                }
                if ( m_oGeometryDecoration != null )
                {
                    m_oGeometryDecoration.Dispose();
                }
            }
            base.Dispose();
        }
        #endregion

        #region public Properties
        /// <summary>
        /// 由ChartRegion中的成员Fill赋值
        /// </summary>
        public Cylarel.Chart.Layouts.Fill Fill
        {
            get { return m_oFill; }
            // The value must be non-null, because ShowShadow is read straight after storing it.
            // Both children receive the same instance. The shadow uses the same settings as
            // CreateEffectGroup: DarkGray, direction 315 so it falls down and to the right, and
            // depth from the Fill.
            set
            {
                m_oFill = value;
                m_oImageBorderDecoration.Fill = value;
                m_oGeometryDecoration.Fill = value;
                if ( m_oFill.ShowShadow )
                {
                    System.Windows.Media.Effects.DropShadowBitmapEffect lo3D = new System.Windows.Media.Effects.DropShadowBitmapEffect();
                    lo3D.Color = System.Windows.Media.Colors.DarkGray;
                    lo3D.Direction = 315;
                    lo3D.ShadowDepth = m_oFill.ShadowDepth;
                    // The effect is set on this element, so one shadow is drawn around both child
                    // layers together.
                    this.BitmapEffect = lo3D;
                }
                else
                {
                    // With ShowShadow off, any effect left from an earlier Fill is removed.
                    this.BitmapEffect = null;
                }
            }
        }

        /// <summary>
        /// 由ChartRegion中的成员ShapeParameters赋值
        /// </summary>
        public Cylarel.Chart.Regions.ShapeParameters ShapeParameters
        {
            get { return m_oShapeParameters; }
            // Setting this only stores the value and does not invalidate the layout. The new shape
            // takes effect on the next arrange pass.
            set { m_oShapeParameters = value; }
        }
        #endregion

        #region static作图函数
        /// <summary>
        /// 绘制基本图形，通过此函数所绘制的形状也可以用作线条样式、条形样式等的图形，在图形上附加背景图片，但无图片边框
        /// </summary>
        public static void DrawShape( System.Windows.Media.DrawingContext aoDrawingContext, ShapeParameters aoShapeParameters, Cylarel.Chart.Layouts.Fill aoFill )
        {
            // If either argument is null, nothing is drawn. The same happens for any shape type
            // not listed.
            if ( aoShapeParameters != null && aoFill != null )
            {
                switch ( aoShapeParameters.Type )
                {
                    case Cylarel.Chart.Layouts.ShapeType.Rectangle:
                    case Cylarel.Chart.Layouts.ShapeType.Trapezium:
                    case Cylarel.Chart.Layouts.ShapeType.Pie:
                    case Cylarel.Chart.Layouts.ShapeType.Doughnut:
                    case Cylarel.Chart.Layouts.ShapeType.Triangle:
                    case Cylarel.Chart.Layouts.ShapeType.Arrow:
                        // The background image is always drawn on this path, unlike the geometry
                        // layer in the rectangle case.
                        DrawShapeNoImageBorder( aoDrawingContext, aoShapeParameters, aoFill, true );
                        break;
                    default:
                        break;
                }
            }
        }

        #region internal
        /// <summary>
        /// Builds a new brush on each call from a BrushDescription. aoDescription must be non-null.
        /// Any type other than the three handled ones gives a transparent solid brush, so the shape
        /// is drawn but not filled.
        /// </summary>
        internal static System.Windows.Media.Brush GetBrush( Layouts.BrushDescription aoDescription )
        {
            switch ( aoDescription.Type )
            {
                case Cylarel.Chart.Layouts.BrushType.Solid:
                    return new System.Windows.Media.SolidColorBrush( aoDescription.Color );
                case Cylarel.Chart.Layouts.BrushType.LinearGradient:
                    System.Windows.Media.GradientStopCollection loLinearStops = new System.Windows.Media.GradientStopCollection();
                    // Stops are added in index order, with the colour and offset of each entry.
                    for ( int i = 0; i < aoDescription.Count; i++ )
                    {
                        loLinearStops.Add( new System.Windows.Media.GradientStop( aoDescription[ i ].Color, aoDescription[ i ].Offset ) );
                    }
                    // This WPF constructor reads the angle in degrees.
                    System.Windows.Media.LinearGradientBrush loLinearBrush = new System.Windows.Media.LinearGradientBrush( loLinearStops, aoDescription.Angle );
                    return loLinearBrush;
                case Cylarel.Chart.Layouts.BrushType.RadialGradient:
                    System.Windows.Media.GradientStopCollection loRadialStops = new System.Windows.Media.GradientStopCollection();
                    for ( int i = 0; i < aoDescription.Count; i++ )
                    {
                        loRadialStops.Add( new System.Windows.Media.GradientStop( aoDescription[ i ].Color, aoDescription[ i ].Offset ) );
                    }
                    System.Windows.Media.RadialGradientBrush loRadialBrush = new System.Windows.Media.RadialGradientBrush( loRadialStops );
                    // Center, GradientOrigin and the radii are used as given, in the brush's
                    // default units relative to the bounding box.
                    loRadialBrush.Center = aoDescription.Center;
                    loRadialBrush.GradientOrigin = aoDescription.GradientOrigin;
                    loRadialBrush.RadiusX = aoDescription.Radius.X;
                    loRadialBrush.RadiusY = aoDescription.Radius.Y;
                    return loRadialBrush;
                default:
                    return new System.Windows.Media.SolidColorBrush( System.Windows.Media.Colors.Transparent );
            }
        }
        #endregion

        #region private static
        /// <summary>
        /// Draws the nine-piece image border and then the background image into
        /// aoRectangleParameters' rectangle. It returns the inner rectangle left after the border
        /// insets. If the width or height is not positive, nothing is drawn and the rectangle comes
        /// back unchanged.
        /// </summary>
        internal static System.Windows.Rect DrawImageRectangle( System.Windows.Media.DrawingContext aoDrawingContext, RectangleParameters aoRectangleParameters, Cylarel.Chart.Layouts.Fill aoFill )
        {
            System.Windows.Rect oRectOut = aoRectangleParameters.Rectangle;//要画出来的部分
            if ( oRectOut.Width > 0 && oRectOut.Height > 0 )
            {
                if ( aoFill.ShowBorder )
                {
                    if ( aoFill.Border.HasImageBorder )
                    {
                        System.Windows.Media.DrawingGroup loDrawingGroup = new System.Windows.Media.DrawingGroup();
                        // The pieces form a 3×3 grid by index: 0, 1, 2 along the top; 3, 4, 5 in
                        // the middle; 6, 7, 8 along the bottom. 4 is the centre.
                        for ( int i = 0; i < 9; i++ )
                        {
                            // Missing pieces are skipped. Pieces that are present still read the
                            // sizes of their neighbouring pieces.
                            if ( aoFill.Border.HasImageAt( i ) )
                            {
                                System.Windows.Media.ImageDrawing loImageDrawing = new System.Windows.Media.ImageDrawing();
                                System.Windows.Point ooPoint = new System.Windows.Point();
                                System.Windows.Size ooSize = new System.Windows.Size();
                                // If reading a neighbour's image throws, the catch swallows it.
                                // Size also throws on negative widths, which happens when the
                                // corners are wider than the rectangle. The piece is then still
                                // added with whatever ooPoint and ooSize were assigned, or the
                                // default zero values.
                                try
                                {
                                    switch ( i )
                                    {
                                        case 0:
                                            ooPoint = oRectOut.Location;
                                            // The corner pieces 0, 2, 6 and 8 are made half a
                                            // pixel wider, so each overlaps the edge piece beside
                                            // it.
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth + 0.5, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        case 1:
                                            ooPoint = new System.Windows.Point( oRectOut.X + aoFill.Border[ 0 ].Image.PixelWidth, oRectOut.Y );
                                            // The top edge piece fills the width between the
                                            // top-left and top-right corners. For example, width
                                            // 200 with corners 10 and 12 gives 178.
                                            ooSize = new System.Windows.Size( oRectOut.Width - aoFill.Border[ 0 ].Image.PixelWidth - aoFill.Border[ 2 ].Image.PixelWidth, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        case 2:
                                            // The top-right corner is pulled half a pixel left, so
                                            // its extra half pixel overlaps piece 1 rather than
                                            // sticking out past the rectangle.
                                            ooPoint = new System.Windows.Point( oRectOut.X + oRectOut.Width - aoFill.Border[ i ].Image.PixelWidth - 0.5, oRectOut.Y );
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth + 0.5, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        case 3:
                                            ooPoint = new System.Windows.Point( oRectOut.X, oRectOut.Y + aoFill.Border[ 0 ].Image.PixelHeight );
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth, oRectOut.Height - aoFill.Border[ 0 ].Image.PixelHeight - aoFill.Border[ 6 ].Image.PixelHeight );
                                            break;
                                        case 4:
                                            ooPoint = new System.Windows.Point( oRectOut.X + aoFill.Border[ 3 ].Image.PixelWidth, oRectOut.Y + aoFill.Border[ 0 ].Image.PixelHeight );
                                            // The centre piece fills what is left after the left,
                                            // right, top and bottom insets. These are the same
                                            // insets applied to oRectOut below.
                                            ooSize = new System.Windows.Size( oRectOut.Width - aoFill.Border[ 3 ].Image.PixelWidth - aoFill.Border[ 5 ].Image.PixelWidth, oRectOut.Height - aoFill.Border[ 0 ].Image.PixelHeight - aoFill.Border[ 6 ].Image.PixelHeight );
                                            break;
                                        case 5:
                                            ooPoint = new System.Windows.Point( oRectOut.X + oRectOut.Width - aoFill.Border[ i ].Image.PixelWidth, oRectOut.Y + aoFill.Border[ 0 ].Image.PixelHeight );
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth, oRectOut.Height - aoFill.Border[ 0 ].Image.PixelHeight - aoFill.Border[ 6 ].Image.PixelHeight );
                                            break;
                                        case 6:
                                            ooPoint = new System.Windows.Point( oRectOut.X, oRectOut.Y + oRectOut.Height - aoFill.Border[ i ].Image.PixelHeight );
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth + 0.5, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        case 7:
                                            ooPoint = new System.Windows.Point( oRectOut.X + aoFill.Border[ 6 ].Image.PixelWidth, oRectOut.Y + oRectOut.Height - aoFill.Border[ i ].Image.PixelHeight );
                                            ooSize = new System.Windows.Size( oRectOut.Width - aoFill.Border[ 6 ].Image.PixelWidth - aoFill.Border[ 8 ].Image.PixelWidth, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        case 8:
                                            ooPoint = new System.Windows.Point( oRectOut.X + oRectOut.Width - aoFill.Border[ i ].Image.PixelWidth - 0.5, oRectOut.Y + oRectOut.Height - aoFill.Border[ i ].Image.PixelHeight );
                                            ooSize = new System.Windows.Size( aoFill.Border[ i ].Image.PixelWidth + 0.5, aoFill.Border[ i ].Image.PixelHeight );
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                catch
                                {
                                }
                                loImageDrawing.Rect = new System.Windows.Rect( ooPoint, ooSize );
                                loImageDrawing.ImageSource = aoFill.Border[ i ].Image;
                                loDrawingGroup.Children.Add( loImageDrawing );
                            }
                        }
                        // The brush's default Stretch.Fill maps the drawing's bounds onto
                        // oRectOut. The pieces therefore land one-to-one only when together they
                        // span the whole rectangle.
                        System.Windows.Media.DrawingBrush loBrush = new System.Windows.Media.DrawingBrush( loDrawingGroup );
                        aoDrawingContext.DrawGeometry( loBrush, null, new System.Windows.Media.RectangleGeometry( oRectOut ) );

                        // Gives the same left, top, right and bottom insets as ArrangeOverride,
                        // using pieces 3, 0, 5 and 6.
                        oRectOut.X += aoFill.Border[ 3 ].Image.PixelWidth;
                        oRectOut.Y += aoFill.Border[ 0 ].Image.PixelHeight;
                        oRectOut.Width = Math.Max( 0, oRectOut.Width - ( aoFill.Border[ 3 ].Image.PixelWidth + aoFill.Border[ 5 ].Image.PixelWidth ) );
                        oRectOut.Height = Math.Max( 0, oRectOut.Height - ( aoFill.Border[ 0 ].Image.PixelHeight + aoFill.Border[ 6 ].Image.PixelHeight ) );
                    }
                    // Unlike ArrangeOverride's half-width inset, this moves each edge in by the
                    // full width. For example, width 4 moves X and Y by 4 and shrinks the width
                    // and height by 8.
                    if ( aoFill.Border.Width > 0 )
                    {
                        double ldblBorderWidth = aoFill.Border.Width;
                        oRectOut.X += ldblBorderWidth;
                        oRectOut.Y += ldblBorderWidth;
                        oRectOut.Width = Math.Max( 0, oRectOut.Width - ( ldblBorderWidth * 2 ) );
                        oRectOut.Height = Math.Max( 0, oRectOut.Height - ( ldblBorderWidth * 2 ) );
                    }
                }
                //再画背景图片
                //这步一直作图到被画背景图片的部分，而不是可视部分，不过区域外的一定会被剪掉
                System.Windows.Media.RectangleGeometry loRect = new System.Windows.Media.RectangleGeometry( oRectOut, aoRectangleParameters.RadiusX, aoRectangleParameters.RadiusY );
                // The background image is drawn only when an image is set. It is clipped to the
                // inset rectangle with its corner radii.
                if ( aoFill.BackgroundImage.Image != null )
                {
                    if ( aoFill.BackgroundImage.IsTexture )
                    {
                        System.Windows.Media.ImageBrush loBrush = new System.Windows.Media.ImageBrush( aoFill.BackgroundImage.Image );
                        loBrush.TileMode = aoFill.BackgroundImage.TileMode;
                        // The Viewport is relative to the geometry's bounds, so one tile matches
                        // the image's own size. For example, an image 50 wide in a rectangle 200
                        // wide gives 0.25, so four tiles run across.
                        loBrush.Viewport = new System.Windows.Rect( 0, 0, aoFill.BackgroundImage.Image.Width / oRectOut.Width, aoFill.BackgroundImage.Image.Height / oRectOut.Height );
                        aoDrawingContext.DrawGeometry( loBrush, null, loRect );
                    }
                    else
                    {
                        // When it is not a texture, the single image is stretched over the whole
                        // inner rectangle.
                        System.Windows.Media.ImageDrawing loImageDrawing = new System.Windows.Media.ImageDrawing( aoFill.BackgroundImage.Image, oRectOut );
                        System.Windows.Media.DrawingBrush loBrush = new System.Windows.Media.DrawingBrush( loImageDrawing );
                        aoDrawingContext.DrawGeometry( loBrush, null, loRect );
                    }
                }
            }
            // The caller gets the area left inside the border, whether or not a background image
            // was drawn.
            return oRectOut;
        }
        #endregion

        #region Effect
        /// <summary>
        /// Builds a new effect group with the bevel first and the drop shadow second. Each is added
        /// only when its setting is on, so the group is empty when neither is set.
        /// </summary>
        public static System.Windows.Media.Effects.BitmapEffectGroup CreateEffectGroup( Layouts.Fill aoFill )
        {
            System.Windows.Media.Effects.BitmapEffectGroup loEffectGroup = new System.Windows.Media.Effects.BitmapEffectGroup();
            // A bevel width of zero counts as no bevel.
            if ( aoFill.BevelEffect.BevelWidth != 0 )
            {
                loEffectGroup.Children.Add( aoFill.BevelEffect.Effect );
            }
            if ( aoFill.ShowShadow )
            {
                // These are the same shadow settings the Fill setter uses for the region itself.
                System.Windows.Media.Effects.DropShadowBitmapEffect ooShadowEffect = new System.Windows.Media.Effects.DropShadowBitmapEffect();
                ooShadowEffect.Color = System.Windows.Media.Colors.DarkGray;
                ooShadowEffect.Direction = 315;
                ooShadowEffect.ShadowDepth = aoFill.ShadowDepth;
                loEffectGroup.Children.Add( ooShadowEffect );
            }
            return loEffectGroup;
        }
        #endregion

        /// <summary>
        /// Builds the outline pen, the geometry for the shape type, and the fill brush, then draws
        /// in two steps. The background image goes first when abShowImage is true, and the filled
        /// and stroked geometry goes on top.
        /// </summary>
        internal static void DrawShapeNoImageBorder( System.Windows.Media.DrawingContext aoDrawingContext, ShapeParameters aoShapeParameters, Cylarel.Chart.Layouts.Fill aoFill, bool abShowImage )
        {
            System.Windows.Media.Pen oPen = null;
            // A pen is made only when the border is shown and has a positive width. Otherwise the
            // shape is filled without a stroke.
            if ( aoFill.ShowBorder && aoFill.Border.Width > 0 )
            {
                System.Windows.Media.Brush loBorderBrush = ChartRegionDecorator.GetBrush( aoFill.Border.Brush );
                double ldblBorderWidth = aoFill.Border.Width;
                oPen = new System.Windows.Media.Pen( loBorderBrush, ldblBorderWidth );
                // Miter joins give sharp corners. A MiterLimit equal to the width means a thicker
                // border allows longer spikes at acute corners before they are bevelled.
                oPen.LineJoin = System.Windows.Media.PenLineJoin.Miter;
                oPen.MiterLimit = ldblBorderWidth;
            }

            System.Windows.Media.Geometry loGeometry = null;
            // Type must match the runtime class of aoShapeParameters, since each cast uses as. Any
            // type not listed leaves loGeometry null.
            switch ( aoShapeParameters.Type )
            {
                case Cylarel.Chart.Layouts.ShapeType.Rectangle:
                    RectangleParameters loRectangleParameters = aoShapeParameters as RectangleParameters;
                    loGeometry = new System.Windows.Media.RectangleGeometry( loRectangleParameters.Rectangle, loRectangleParameters.RadiusX, loRectangleParameters.RadiusY );
                    break;
                case Cylarel.Chart.Layouts.ShapeType.Trapezium:
                    TrapeziumParameters loTrapeziumParameters = aoShapeParameters as TrapeziumParameters;
                    loGeometry = GetTrapeziumGeometry( loTrapeziumParameters );
                    break;
                case Cylarel.Chart.Layouts.ShapeType.Pie:
                    PieParameters loPieParameters = aoShapeParameters as PieParameters;
                    loGeometry = GetPieGeometry( loPieParameters );
                    break;
                case Cylarel.Chart.Layouts.ShapeType.Doughnut:
                    DoughnutParameters loDoughnutParameters = aoShapeParameters as DoughnutParameters;
                    loGeometry = GetDoughnutGeometry( loDoughnutParameters );
                    break;
                case Cylarel.Chart.Layouts.ShapeType.Triangle:
                    TriangleParameters loTriangleParameters = aoShapeParameters as TriangleParameters;
                    loGeometry = GetTriangleGeometry( loTriangleParameters );
                    break;
                case Cylarel.Chart.Layouts.ShapeType.Arrow:
                    ArrowParameters loArrowParameters = aoShapeParameters as ArrowParameters;
                    loGeometry = GetArrowGeometry( loArrowParameters );
                    break;
                default:
                    break;
            }

            if ( aoFill.BackgroundImage.Image != null )
            {
                if ( abShowImage )
                {
                    if ( aoFill.BackgroundImage.IsTexture )
                    {
                        System.Windows.Media.ImageBrush loBrush = new System.Windows.Media.ImageBrush( aoFill.BackgroundImage.Image );
                        loBrush.TileMode = aoFill.BackgroundImage.TileMode;
                        // As in DrawImageRectangle, the tile size comes from the image's size
                        // divided by the geometry's bounding box, so tiles keep the image's own
                        // scale.
                        loBrush.Viewport = new System.Windows.Rect( 0, 0, aoFill.BackgroundImage.Image.Width / loGeometry.Bounds.Width, aoFill.BackgroundImage.Image.Height / loGeometry.Bounds.Height );
                        aoDrawingContext.DrawGeometry( loBrush, null, loGeometry );
                    }
                    else
                    {
                        // The image is stretched over the shape's bounding box and clipped to the
                        // shape itself.
                        System.Windows.Media.ImageDrawing loImageDrawing = new System.Windows.Media.ImageDrawing( aoFill.BackgroundImage.Image, loGeometry.Bounds );
                        System.Windows.Media.DrawingBrush loBrush = new System.Windows.Media.DrawingBrush( loImageDrawing );
                        aoDrawingContext.DrawGeometry( loBrush, null, loGeometry );
                    }
                }
            }

            // The fill brush and the border are drawn after the image, so the image shows only
            // where the fill brush is transparent or partly transparent.
            System.Windows.Media.Brush loFillBrush = ChartRegionDecorator.GetBrush( aoFill.Brush );
            aoDrawingContext.DrawGeometry( loFillBrush, oPen, loGeometry );
        }

        /// <summary>
        /// Builds one ring sector between InnerRadius and Radius. Start and End are angles in
        /// degrees, measured from the positive X axis.
        /// </summary>
        private static System.Windows.Media.Geometry GetDoughnutGeometry( DoughnutParameters aoDoughnutParameters )
        {
            System.Windows.Point ooOrigin = aoDoughnutParameters.Center;
            double ldblROut = aoDoughnutParameters.Radius;
            double ldblRIn = aoDoughnutParameters.InnerRadius;
            // When the sweep is 180 degrees or more, the arc must take the long way round, so both
            // arcs get the large-arc flag.
            bool lbLargeArc = ( aoDoughnutParameters.End - aoDoughnutParameters.Start ) >= 180;
            // A full 360-degree sweep would start and end each arc at the same point, which WPF
            // renders as nothing. That case becomes a full ring instead.
            if ( aoDoughnutParameters.End - aoDoughnutParameters.Start >= 360 )
            {
                return new System.Windows.Media.CombinedGeometry( System.Windows.Media.GeometryCombineMode.Exclude, new System.Windows.Media.EllipseGeometry( ooOrigin, ldblROut, ldblROut ), new System.Windows.Media.EllipseGeometry( ooOrigin, ldblRIn, ldblRIn ) );
            }
            // Converts to radians. With screen Y pointing down, a growing angle turns clockwise,
            // which matches the Clockwise outer arc.
            double ldblStartRad = aoDoughnutParameters.Start * Math.PI / 180;
            double ldblEndRad = aoDoughnutParameters.End * Math.PI / 180;

            System.Windows.Media.PathGeometry loPathGeometry = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure loPathFigure = new System.Windows.Media.PathFigure();
            // For example, centre (100,100), radii 50 and 30, from 0 to 90 degrees: start at
            // (130,100), line to (150,100), arc to (100,150), line to (100,130), then arc back to
            // (130,100).
            loPathFigure.StartPoint = new System.Windows.Point( ooOrigin.X + ldblRIn * Math.Cos( ldblStartRad ), ooOrigin.Y + ldblRIn * Math.Sin( ldblStartRad ) );
            loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( ooOrigin.X + ldblROut * Math.Cos( ldblStartRad ), ooOrigin.Y + ldblROut * Math.Sin( ldblStartRad ) ), true ) );
            loPathFigure.Segments.Add( new System.Windows.Media.ArcSegment( new System.Windows.Point( ooOrigin.X + ldblROut * Math.Cos( ldblEndRad ), ooOrigin.Y + ldblROut * Math.Sin( ldblEndRad ) ), new System.Windows.Size( ldblROut, ldblROut ), 0, lbLargeArc, System.Windows.Media.SweepDirection.Clockwise, true ) );
            loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( ooOrigin.X + ldblRIn * Math.Cos( ldblEndRad ), ooOrigin.Y + ldblRIn * Math.Sin( ldblEndRad ) ), true ) );
            // The inner arc runs back counterclockwise to the start point, which closes the ring
            // sector without crossing itself.
            loPathFigure.Segments.Add( new System.Windows.Media.ArcSegment( new System.Windows.Point( ooOrigin.X + ldblRIn * Math.Cos( ldblStartRad ), ooOrigin.Y + ldblRIn * Math.Sin( ldblStartRad ) ), new System.Windows.Size( ldblRIn, ldblRIn ), 0, lbLargeArc, System.Windows.Media.SweepDirection.Counterclockwise, true ) );
            loPathFigure.IsClosed = true;
            loPathGeometry.Figures.Add( loPathFigure );
            return loPathGeometry;
        }

        /// <summary>
        /// Builds a pie wedge from the centre, using the same angle rules as the doughnut. A sweep
        /// of 360 degrees or more gives a whole circle instead.
        /// </summary>
        private static System.Windows.Media.Geometry GetPieGeometry( PieParameters aoPieParameters )
        {
            System.Windows.Point ooOrigin = aoPieParameters.Center;
            double ldblR = aoPieParameters.Radius;
            bool lbLargeArc = ( aoPieParameters.End - aoPieParameters.Start ) >= 180;
            double ldblStartRad = aoPieParameters.Start * Math.PI / 180;
            double ldblEndRad = aoPieParameters.End * Math.PI / 180;
            System.Windows.Media.Geometry loGeometry = null;
            // A full 360-degree sweep would start and end the arc at the same point, which WPF
            // renders as nothing. That case becomes a plain circle instead. The doughnut uses a
            // full ring in that case.
            if ( aoPieParameters.End - aoPieParameters.Start < 360 )
            {
                loGeometry = new System.Windows.Media.PathGeometry();
                System.Windows.Media.PathFigure loPathFigure = new System.Windows.Media.PathFigure();
                // For example, centre (100,100), radius 50, from 0 to 90 degrees: start at
                // (100,100), line to (150,100), arc clockwise to (100,150), then line back to the
                // centre.
                loPathFigure.StartPoint = new System.Windows.Point( ooOrigin.X, ooOrigin.Y );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( ooOrigin.X + ldblR * Math.Cos( ldblStartRad ), ooOrigin.Y + ldblR * Math.Sin( ldblStartRad ) ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.ArcSegment( new System.Windows.Point( ooOrigin.X + ldblR * Math.Cos( ldblEndRad ), ooOrigin.Y + ldblR * Math.Sin( ldblEndRad ) ), new System.Windows.Size( ldblR, ldblR ), 0, lbLargeArc, System.Windows.Media.SweepDirection.Clockwise, true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( ooOrigin.X, ooOrigin.Y ), true ) );
                loPathFigure.IsClosed = true;
                ( loGeometry as System.Windows.Media.PathGeometry ).Figures.Add( loPathFigure );
            }
            else
            {
                loGeometry = new System.Windows.Media.EllipseGeometry( ooOrigin, ldblR, ldblR );
            }
            return loGeometry;
        }

        /// <summary>
        /// Builds a closed triangle through Vertex1, Vertex2 and Vertex3 in that order.
        /// </summary>
        private static System.Windows.Media.Geometry GetTriangleGeometry( TriangleParameters aoTriangleParameters )
        {
            System.Windows.Media.PathGeometry loPathGeometry = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure loPathFigure = new System.Windows.Media.PathFigure();
            loPathFigure.StartPoint = new System.Windows.Point( aoTriangleParameters.Vertex1.X, aoTriangleParameters.Vertex1.Y );
            loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTriangleParameters.Vertex2.X, aoTriangleParameters.Vertex2.Y ), true ) );
            loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTriangleParameters.Vertex3.X, aoTriangleParameters.Vertex3.Y ), true ) );
            // The explicit line back to Vertex1 joins the last edge to the first, alongside
            // IsClosed.
            loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTriangleParameters.Vertex1.X, aoTriangleParameters.Vertex1.Y ), true ) );
            loPathFigure.IsClosed = true;
            loPathGeometry.Figures.Add( loPathFigure );
            return loPathGeometry;
        }

        /// <summary>
        /// Builds an arrow as a five-point outline inside Rectangle. Vertical arrows point up and
        /// horizontal ones point right. The head's shoulders sit at 80% of the length and are inset
        /// by 20% of the thickness.
        /// </summary>
        private static System.Windows.Media.Geometry GetArrowGeometry( ArrowParameters aoArrowParameters )
        {
            // For a horizontal 100×50 rectangle, ldblTriangleWidth is 80 and ldblRectHeight is 10.
            double ldblTriangleWidth = aoArrowParameters.IsVertical ? aoArrowParameters.Rectangle.Height * 0.8 : aoArrowParameters.Rectangle.Width * 0.8;
            double ldblRectHeight = aoArrowParameters.IsVertical ? aoArrowParameters.Rectangle.Width * 0.2 : aoArrowParameters.Rectangle.Height * 0.2;

            System.Windows.Media.Geometry loGeometry = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure loPathFigure = new System.Windows.Media.PathFigure();
            if ( aoArrowParameters.IsVertical )
            {
                // For example, a vertical rectangle at (0,0) of 40×100 gives (0,100), (40,100),
                // (32,20), (20,0), (8,20) and back to (0,100).
                loPathFigure.StartPoint = new System.Windows.Point( aoArrowParameters.Rectangle.X, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + aoArrowParameters.Rectangle.Width, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + aoArrowParameters.Rectangle.Width - ldblRectHeight, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height - ldblTriangleWidth ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + aoArrowParameters.Rectangle.Width / 2, aoArrowParameters.Rectangle.Y ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + ldblRectHeight, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height - ldblTriangleWidth ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height ), true ) );
            }
            else
            {
                // For example, a horizontal rectangle at (0,0) of 100×50 gives (0,0), (0,50),
                // (80,40), (100,25), (80,10) and back to (0,0).
                loPathFigure.StartPoint = new System.Windows.Point( aoArrowParameters.Rectangle.X, aoArrowParameters.Rectangle.Y );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + ldblTriangleWidth, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height - ldblRectHeight ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + aoArrowParameters.Rectangle.Width, aoArrowParameters.Rectangle.Y + aoArrowParameters.Rectangle.Height / 2 ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X + ldblTriangleWidth, aoArrowParameters.Rectangle.Y + ldblRectHeight ), true ) );
                loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoArrowParameters.Rectangle.X, aoArrowParameters.Rectangle.Y ), true ) );
            }
            loPathFigure.IsClosed = true;
            ( loGeometry as System.Windows.Media.PathGeometry ).Figures.Add( loPathFigure );
            return loGeometry;
        }

        /// <summary>
        /// Builds a trapezium inside Rectangle whose short side is LowSide long and centred.
        /// Reverse puts the long side on top. ShowTrunk sends the outline round TrunkRect between
        /// the two ends of the short side.
        /// </summary>
        private static System.Windows.Media.Geometry GetTrapeziumGeometry( TrapeziumParameters aoTrapeziumParameters )
        {
            System.Windows.Media.PathGeometry loPathGeometry = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure loPathFigure = new System.Windows.Media.PathFigure();
            if ( aoTrapeziumParameters.ShowTrunk )
            {
                // With ShowTrunk on and a height of zero or less, no segments are added. The
                // figure is then empty and draws nothing.
                if ( aoTrapeziumParameters.Rectangle.Height > 0 )
                {
                    // ldblEdge is how far each end of the short side sits in from the rectangle's
                    // sides. For example, width 100 and LowSide 40 give 30.
                    double ldblEdge = ( aoTrapeziumParameters.Rectangle.Width - aoTrapeziumParameters.LowSide ) / 2;
                    // With Reverse, the wide side runs along the top, and the trunk hangs from the
                    // bottom corners of TrunkRect.
                    if ( aoTrapeziumParameters.Reverse )
                    {
                        loPathFigure.StartPoint = aoTrapeziumParameters.Rectangle.TopLeft;
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.TopRight, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.TopRight.X - ldblEdge, aoTrapeziumParameters.Rectangle.BottomRight.Y ), true ) );
                        // The outline leaves the short side at its right end, goes round
                        // TrunkRect's bottom corners, and comes back to the short side's left end.
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.TrunkRect.BottomRight, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.TrunkRect.BottomLeft, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.BottomLeft.X + ldblEdge, aoTrapeziumParameters.Rectangle.BottomLeft.Y ), true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.TopLeft, true ) );
                    }
                    else
                    {
                        loPathFigure.StartPoint = aoTrapeziumParameters.Rectangle.BottomLeft;
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.BottomRight, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.BottomRight.X - ldblEdge, aoTrapeziumParameters.Rectangle.TopRight.Y ), true ) );
                        // Without Reverse, the short side is on top and the outline goes round
                        // TrunkRect's top corners instead.
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.TrunkRect.TopRight, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.TrunkRect.TopLeft, true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.TopLeft.X + ldblEdge, aoTrapeziumParameters.Rectangle.TopLeft.Y ), true ) );
                        loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.BottomLeft, true ) );
                    }
                }
            }
            else
            {
                double ldblEdge = ( aoTrapeziumParameters.Rectangle.Width - aoTrapeziumParameters.LowSide ) / 2;
                if ( aoTrapeziumParameters.Reverse )
                {
                    loPathFigure.StartPoint = aoTrapeziumParameters.Rectangle.TopLeft;
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.TopRight, true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.TopRight.X - ldblEdge, aoTrapeziumParameters.Rectangle.BottomRight.Y ), true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.BottomLeft.X + ldblEdge, aoTrapeziumParameters.Rectangle.BottomLeft.Y ), true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.TopLeft, true ) );
                }
                else
                {
                    // For example, a rectangle at (0,0) of 100×60 with ldblEdge 30 gives (0,60),
                    // (100,60), (70,0), (30,0) and back to (0,60).
                    loPathFigure.StartPoint = aoTrapeziumParameters.Rectangle.BottomLeft;
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.BottomRight, true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.BottomRight.X - ldblEdge, aoTrapeziumParameters.Rectangle.TopRight.Y ), true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( new System.Windows.Point( aoTrapeziumParameters.Rectangle.TopLeft.X + ldblEdge, aoTrapeziumParameters.Rectangle.TopLeft.Y ), true ) );
                    loPathFigure.Segments.Add( new System.Windows.Media.LineSegment( aoTrapeziumParameters.Rectangle.BottomLeft, true ) );
                }
            }
            loPathFigure.IsClosed = true;
            loPathGeometry.Figures.Add( loPathFigure );
            return loPathGeometry;
        }
        #endregion
    }
}
