/*
 * Implements a gauge ruler whose content is a Telerik LinearScale, on which the user places,
 * drags, focuses and deletes triangle markers. A left click on free ruler space turns the click
 * position into a scale value, snaps it through the enclosing Rullers control and adds a marker
 * there. A press on a marker's polygon records a start point and captures the mouse. Moves past a
 * 4-pixel threshold then set dragging, so later moves rewrite the marker value, and mouse-up
 * resets all drag state through DropDragMarker. The Find methods search marker values, rounded to
 * Precision digits, for the nearest marker beside a value or inside a rectangle, and report which
 * side through SidePosition.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cylarel.CommonUI;
using Cylarel.ShapeFileEditor.Converters;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Gauge;
using Telerik.Windows.Controls.Map;
using Point = System.Windows.Point;
using System.Windows.Media;
using System.Windows.Shapes;

#endregion

namespace Cylarel.ShapeFileEditor.Controls
{
    /// <summary>
    /// Scale is set only in OnContentChanged, so the mouse handlers, SetMarkers and the Find
    /// methods all rely on the content being a LinearScale.
    /// </summary>
    public class Ruller : UserControl
    {
        #region Fields

        /// <summary>
        /// Number of decimal digits passed to Math.Round in every Find comparison, so values that
        /// differ only after the 12th digit compare as equal and are not treated as lying on
        /// different sides.
        /// </summary>
        public const int Precision = 12;

        /// <summary>
        /// HorizontalPixels, ShowGridLines and VerticalPixels share Callback, so a change to any of
        /// them asks the parent Rullers to refresh; MapHeight and MapWidth have no callback.
        /// </summary>
        public static readonly DependencyProperty HorizontalPixelsProperty = DependencyProperty.Register( "HorizontalPixels" , typeof ( int ) , typeof ( Ruller ) , new PropertyMetadata ( default ( int ) , Callback ) );
        public static readonly DependencyProperty ShowGridLinesProperty = DependencyProperty.Register( "ShowGridLines" , typeof ( bool ) , typeof ( Ruller ) , new PropertyMetadata ( false , Callback ) );
        /// <summary>
        /// MapHeight and MapWidth expose only getters and are written through SetValue in
        /// UpdateMapSize; each marker binds to one of them.
        /// </summary>
        public static readonly DependencyProperty MapHeightProperty = DependencyProperty.Register( "MapHeight" , typeof ( double ) , typeof ( Ruller ) , new PropertyMetadata ( default ( double ) ) );
        public static readonly DependencyProperty MapWidthProperty = DependencyProperty.Register( "MapWidth" , typeof ( double ) , typeof ( Ruller ) , new PropertyMetadata ( default ( double ) ) );
        public static readonly DependencyProperty VerticalPixelsProperty = DependencyProperty.Register( "VerticalPixels" , typeof ( int ) , typeof ( Ruller ) , new PropertyMetadata ( default ( int ) , Callback ) );

        public int HorizontalPixels
        {
            get { return ( int ) GetValue( HorizontalPixelsProperty ); }

            set { SetValue( HorizontalPixelsProperty , value ); }
        }

        public bool ShowGridLines
        {
            get { return ( bool ) GetValue( ShowGridLinesProperty ); }

            set { SetValue( ShowGridLinesProperty , value ); }
        }

        public int VerticalPixels
        {
            get { return ( int ) GetValue( VerticalPixelsProperty ); }

            set { SetValue( VerticalPixelsProperty , value ); }
        }

        /// <summary>
        /// Marker being pressed or dragged; set in OnMarkerMouseDown and cleared in DropDragMarker.
        /// </summary>
        private Marker dragMarker;
        /// <summary>
        /// Becomes true only in CheckMouseMove, once the pointer leaves the 4-pixel threshold.
        /// </summary>
        private bool dragging;

        private Point dragStartPoint;
        /// <summary>
        /// True when the pressed marker already had focus, so a later click-release without a drag
        /// makes it unfocusable instead of focusing it again.
        /// </summary>
        private bool isDoubleClick;
        /// <summary>
        /// Result of CaptureMouse; threshold checks in OnRulerMouseMove run only while this is
        /// true.
        /// </summary>
        private bool lockedByCapture;

        private LinearScale _scale;

        internal LinearScale Scale
        {
            get { return _scale; }

            set { _scale = value; }
        }

        public double MapHeight
        {
            get { return ( double ) GetValue( MapHeightProperty ); }
        }

        public double MapWidth
        {
            get { return ( double ) GetValue( MapWidthProperty ); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method which recalculate control sizes when main window is resized.
        /// This method should be called explicitly by parent control and is not fired by framework
        /// </summary>
        /// <param name="size">Size of whole control</param>
        internal void UpdateMapSize( Size size )
        {
            // The map size is the whole size minus the ruler's own extent plus 5; for example, a
            // width of 800 with a 30-wide ruler gives 775. Marker bindings pick up the new values,
            // so markers stretch across the map after each call.
            SetValue( MapWidthProperty, size.Width - ActualWidth + 5 );
            SetValue( MapHeightProperty, size.Height - ActualHeight + 5 );
        }

        /// <summary>
        /// Method that is fired when left mouse button is pressed on the ruller.
        /// Adds a new marker at the pressed position
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleRulerMouseDown( object sender , MouseButtonEventArgs e )
        {
            FrameworkElement source = e.OriginalSource as FrameworkElement;

            // Presses that start on the marker editor polygon are left to the marker's own
            // handlers.
            if (source != null && source.Name == ResourceKeys.MarkerEditorPolygonName) return;

            // The position is taken relative to Scale. A horizontal ruler ignores clicks below the
            // scale's height, and a vertical ruler ignores clicks right of its width.
            Point mousePoint = e.GetPosition( Scale );
            bool isHorizontal = this is HorizontalRuller;

            if (isHorizontal && mousePoint.Y > Scale.ActualHeight ||
                !isHorizontal && mousePoint.X > Scale.ActualWidth)
                return;

            // The scale value under the pointer is snapped through the parent Rullers before the
            // marker is created, so the marker lands on the snapped value.
            var value = Scale.GetValueByPoint( mousePoint );
            value = RecalculateValue( value , isHorizontal );

            System.Windows.UIElement element = AddMarker( value );

            // The new marker is made focusable and focused, so keyboard input such as Delete is
            // routed to it.
            element.Focusable = true;
            element.Focus();

            // Marking the event handled stops the click from reaching other handlers up the tree.
            e.Handled = true;
        }

        /// <summary>
        /// Method that add new marker by value argument
        /// </summary>
        /// <param name="value">Value in gauge</param>
        /// <returns></returns>
        Marker AddMarker( double value )
        {
            bool isHorizontal = this is HorizontalRuller;

            // The marker is built from the DefaultTriangleMarker DataTemplate in this control's
            // resources, so each call yields a new instance.
            var marker = (Resources[ "DefaultTriangleMarker" ] as DataTemplate).LoadContent() as Marker;

            marker.Value = value;

            Scale.Indicators.Add( marker );

            Scale.GetVisualParent<RadMap>( false ); //This is important to avoid continuosly container changing in Gauge

            // A horizontal ruler binds the marker's relative height to MapHeight, and a vertical
            // ruler binds its relative width to MapWidth. The DoubleToGaugeMeasureConverter
            // translates the value, so the marker extends across the map and follows later
            // UpdateMapSize calls.
            string propName = isHorizontal ? "MapHeight" : "MapWidth";
            var binding = new Binding( propName )
                          {
                              Source = this ,
                              Converter = new DoubleToGaugeMeasureConverter()
                          };

            marker.SetBinding( isHorizontal ? ScaleObject.RelativeHeightProperty : ScaleObject.RelativeWidthProperty , binding );

            return marker;
        }

        /// <summary>
        /// Method that is fired when mouse pressed down on marker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnMarkerMouseDown( object sender , MouseButtonEventArgs e )
        {
            Marker draggedMarker = sender as Marker;

            if (draggedMarker == null) return;

            // Only presses on the Polygon part start drag tracking; presses elsewhere on the
            // marker are not handled here.
            if (e.OriginalSource is Polygon)
            {
                // The start point is clamped to the ruler bounds, the same way as later move
                // points, so the threshold compares like with like.
                dragStartPoint = GetMouseAreaPos( e );

                dragMarker =draggedMarker;
                // Capturing the mouse keeps move and up events coming to the marker even when the
                // pointer leaves it.
                lockedByCapture = dragMarker.CaptureMouse();
                // Focus is read before Focus() is called below; reversing the order would make
                // this always true.
                isDoubleClick = dragMarker.IsFocused;

                dragMarker.Focusable = true;
                dragMarker.Focus();

                e.Handled = true;
            }
        }

        /// <summary>
        /// Method that is fired when key is pressed on marker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnMarkerKeyDown( object sender , KeyEventArgs e )
        {
            Marker marker = sender as Marker;
            // Delete removes the marker from the scale's indicators; other keys, or a sender that
            // is not a Marker, pass through unhandled.
            if (e.Key == Key.Delete && marker != null)
            {
                Scale.Indicators.Remove( marker );
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Method that is fired when marker focused or lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateMarkerBrush( object sender , DependencyPropertyChangedEventArgs e )
        {
            Marker markerSender = sender as Marker;
            if (markerSender == null) return;
            // The new value of the changed bool property picks the brush: true gives red, and
            // false gives the fixed opaque ARGB color. A new brush is created on each call.
            markerSender.Background = (bool) e.NewValue
                         ? new SolidColorBrush( Colors.Red )
                         : new SolidColorBrush( Color.FromArgb( 255 , 35 , 102 , 176 ) );
        }

        /// <summary>
        /// Method that is fired when left mouse button is pressed up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnMarkerMouseUp( object sender , MouseButtonEventArgs e )
        {
            bool senderIsActiveMarker = dragMarker == sender;
            Marker markerSender = sender as Marker;
            // Focus changes only for a click without a drag on the marker that started tracking
            // while capture was held. A click on an already focused marker sets Focusable to
            // false; otherwise the marker is focused.
            if ( senderIsActiveMarker && markerSender != null && !dragging && lockedByCapture )
            {
                if ( isDoubleClick )
                {
                    markerSender.Focusable = false;
                }
                else
                {
                    markerSender.Focusable = true;
                    markerSender.Focus();
                }
                
            }

            // Drag state is reset on every mouse-up, whichever element sent it, so the next press
            // starts fresh.
            DropDragMarker();

            if ( senderIsActiveMarker )
                e.Handled = true;
        }

        /// <summary>
        /// Method that is fired when mouse move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnRulerMouseMove( object sender , MouseEventArgs e )
        {
            Point mousePoint = GetMouseAreaPos( e );

            // The threshold check and the value update run in the same call, so the move that
            // crosses the threshold already moves the marker.
            if ( !dragging && lockedByCapture )
            {
                CheckMouseMove( mousePoint );
            }

            if ( dragging )
            {
                // The point comes from GetMouseAreaPos, which works in ruler coordinates clamped
                // to its bounds. It is converted to a scale value and snapped like a new marker.
                double newValue = Scale.GetValueByPoint( mousePoint );
                bool isHorizontal = this is HorizontalRuller;

                newValue = RecalculateValue( newValue , isHorizontal );

                dragMarker.Value = newValue;
            }
        }

        /// <summary>
        /// Method that compares the current mouse point with the point where the left button was pressed.
        /// If distance is greater than 4 pixels then the marker is being dragged
        /// </summary>
        /// <param name="position"></param>
        void CheckMouseMove( Point position )
        {
            // Either axis alone can start a drag. For example, a press at (10,10) and a pointer at
            // (13,15) give dy 5 > 4, so dragging starts.
            if (
                Math.Abs( dragStartPoint.X - position.X ) > 4 ||
                Math.Abs( dragStartPoint.Y - position.Y ) > 4 )
                dragging = true;
        }

        /// <summary>
        /// Method which check that mouse point inside settled bounds on marker controls
        /// </summary>
        /// <param name="args">Mouse event arguments</param>
        /// <returns>New point after check</returns>
        Point GetMouseAreaPos( MouseEventArgs args )
        {
            // The pointer is clamped into the rectangle from (0,0) to (ActualWidth, ActualHeight);
            // for example, (-3,700) on a 30x600 ruler becomes (0,600).
            Point mousePoint = args.GetPosition( this );
            if (mousePoint.X < 0) mousePoint.X = 0;
            if (mousePoint.Y < 0) mousePoint.Y = 0;
            Point maxPoint = new Point( ActualWidth , ActualHeight );
            if (mousePoint.X > maxPoint.X) mousePoint.X = maxPoint.X;
            if (mousePoint.Y > maxPoint.Y) mousePoint.Y = maxPoint.Y;
            return mousePoint;
        }

        /// <summary>
        /// Method that is fired when any event occurs that required releasing of mouse
        /// </summary>
        void DropDragMarker()
        {
            // Capture is released only when a marker was tracked, but all three flags and the
            // marker reference are always cleared.
            if (dragMarker != null)
                dragMarker.ReleaseMouseCapture();
            dragging = false;
            lockedByCapture = false;
            dragMarker = null;
        }

        /// <summary>
        /// Snaps the marker value to the map by the parent rullers control
        /// </summary>
        /// <param name="value">Current marker value</param>
        /// <param name="bIsHoriz">Horizontal or vertical marker</param>
        /// <returns>New value</returns>
        double RecalculateValue( double value, bool bIsHoriz )
        {
            // Without an enclosing Rullers the value is returned unchanged.
            var currentRuller = this.GetVisualParent<Rullers>();
            if ( currentRuller == null )
                return value;
            
            // Location takes latitude first. A horizontal value goes in as longitude with latitude
            // 0 and a vertical value as latitude with longitude 0, and the same axis is read back.
            // For example, horizontal 12.3 becomes Location(0, 12.3), and the snapped Longitude is
            // returned.
            var point = new Location( ( bIsHoriz ? 0 : value ) , ( bIsHoriz ? value : 0 ) );
            var xyLocation = currentRuller.SnapLocation( point );
            return bIsHoriz ? xyLocation.Longitude : xyLocation.Latitude;
        }

        /// <summary>
        /// Method that replaces all markers by the given values
        /// </summary>
        /// <param name="values">Values of markers</param>
        internal void SetMarkers( IEnumerable<double> values )
        {
            // Existing markers are removed before the null check, so a null list clears the ruler.
            // Each value, duplicates included, gets its own marker.
            Scale.Indicators.RemoveAll();

            if (values == null) return;

            foreach (double v in values)
                AddMarker( v );
        }

        protected override void OnContentChanged( object oldContent , object newContent )
        {
            base.OnContentChanged( oldContent , newContent );

            // Clicks anywhere on the ruler go to HandleRulerMouseDown; Scale becomes null when the
            // new content is not a LinearScale.
            MouseLeftButtonDown+=HandleRulerMouseDown;
            
            Scale= newContent as LinearScale ;
        }

        internal double FindLeftValue( double value , out SidePosition pos )
        {
            // Returns the largest marker value strictly below the rounded value, with pos Left.
            // When there is none, it returns NaN with pos Undefined. For example, markers 1, 5 and
            // 9 with value 6 give 5.
            var longitude = Math.Round( value , Precision );
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value,Precision) < longitude
                orderby m.Value descending 
                select m;

            GraphicIndicator obj = curMarkers.FirstOrDefault();
            if (obj == null)   pos = SidePosition.Undefined;
            else pos = SidePosition.Left;

            if ( obj != null ) return obj.Value;

            return double.NaN;
        }

        internal double FindHorizontalRectValue( LocationRect rect , out SidePosition pos )
        {
            // The first pass takes markers in [West, center longitude), sorted descending, so
            // LastOrDefault picks the one nearest West. For example, West 0, East 10 and markers
            // 2, 4 and 7 give 2 with LeftToCenter.
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) >= Math.Round(rect.West, Precision) && Math.Round(m.Value, Precision) < Math.Round(rect.Center.Longitude, Precision)
                orderby m.Value descending
                select m;

            GraphicIndicator obj = curMarkers.LastOrDefault();
            if (obj != null)
            {
                pos = SidePosition.LeftToCenter;
                return obj.Value;
            }

            // The second pass searches [center, East) the same way and yields the smallest value
            // with CenterToRight. If it finds nothing, the nearest marker left of West is
            // returned.
            curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) < Math.Round(rect.East, Precision) && Math.Round(m.Value, Precision) >= Math.Round(rect.Center.Longitude, Precision)
                orderby m.Value descending
                select m;

            GraphicIndicator obj2 = curMarkers.LastOrDefault();
            if (obj2 != null)
            {
                pos = SidePosition.CenterToRight;
                return obj2.Value;
            }

            return FindLeftValue( rect.West , out pos );
        }

        internal double FindRightValue( double value , out SidePosition pos )
        {
            // Returns the smallest marker value strictly above the rounded value with pos Right,
            // or NaN with pos Undefined.
            var maxvalue = Math.Round( value , Precision );
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) > maxvalue
                orderby m.Value
                select m;

            GraphicIndicator obj = curMarkers.FirstOrDefault();
            if (obj == null) pos = SidePosition.Undefined;
            else pos = SidePosition.Right;

            if ( obj != null ) return obj.Value;

            return double.NaN;
        }

        internal double FindEastRectValue( LocationRect rect , out SidePosition pos )
        {
            // The first pass takes markers in (center, East], sorted ascending, so LastOrDefault
            // picks the one nearest East with CenterToRight. For example, center 5, East 10 and
            // markers 6 and 9 give 9.
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) <= Math.Round(rect.East, Precision) && Math.Round(m.Value, Precision) > Math.Round(rect.Center.Longitude, Precision)
                orderby m.Value
                select m;

            GraphicIndicator obj = curMarkers.LastOrDefault();
            if (obj != null)
            {
                pos = SidePosition.CenterToRight;
                return obj.Value;
            }

            // The second pass takes the largest value in (West, center] with LeftToCenter. If it
            // finds nothing, the nearest marker right of East is returned.
            curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) > Math.Round(rect.West, Precision) && Math.Round(m.Value, Precision) <= Math.Round(rect.Center.Longitude, Precision)
                orderby m.Value
                select m;

            GraphicIndicator obj2 = curMarkers.LastOrDefault();
            if (obj2 != null)
            {
                pos = SidePosition.LeftToCenter;
                return obj2.Value;
            }

            return FindRightValue( rect.East , out pos );
        }

        internal double FindTopValue( double value , out SidePosition pos )
        {
            // Returns the smallest marker value strictly above the rounded value with pos Top, or
            // NaN with pos Undefined.
            var latitude = Math.Round( value , Precision );
            var curMarkers = from m in Scale.Indicators.Cast<GraphicIndicator>()
                             where Math.Round(m.Value,Precision) > latitude
                             orderby m.Value
                             select m;

            GraphicIndicator obj = curMarkers.FirstOrDefault();
            if (obj == null)  pos = SidePosition.Undefined;
            else  pos = SidePosition.Top;

            if ( obj != null ) return obj.Value;

            return double.NaN;
        }

        internal double FindVerticalRectValue( LocationRect rect , Double dH , out SidePosition pos )
        {
            // The split point comes from dH, not from the rectangle's center.
            var center = Math.Round( dH , Precision );
            var north = Math.Round( rect.North , Precision );

            // The first pass takes the largest value in (center, North], nearest North, with
            // TopToCenter. For example, North 10, dH 5 and markers 3 and 8 give 8.
            var curMarkers = from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value, Precision) <= north && Math.Round(m.Value, Precision) > center
                orderby m.Value 
                select m;

            GraphicIndicator obj = curMarkers.LastOrDefault();
            if (obj != null)
            {
                pos = SidePosition.TopToCenter;
                return obj.Value;
            }

            var south = Math.Round( rect.South , Precision );

            // The second pass takes the largest value in (South, center] with CenterToBottom. If
            // it finds nothing, the nearest marker above North is returned.
            curMarkers = from m in Scale.Indicators.Cast<GraphicIndicator>()
                where 
                    Math.Round( m.Value , Precision ) > south && Math.Round( m.Value , Precision ) <= center
                orderby m.Value
                select m;
                
            GraphicIndicator obj2 = curMarkers.LastOrDefault();
            if (obj2 != null)
            {
                pos = SidePosition.CenterToBottom;
                return obj2.Value;
            }

            return FindTopValue( rect.North , out pos );
        }

        internal double FindBottomValue( double value , out SidePosition pos )
        {
            // Returns the largest marker value strictly below the rounded value with pos Bottom,
            // or NaN with pos Undefined.
            var latitude = Math.Round( value , Precision );
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where Math.Round(m.Value,Precision) < latitude
                orderby m.Value descending
                select m;

            GraphicIndicator obj = curMarkers.FirstOrDefault();
            if ( obj == null ) pos = SidePosition.Undefined;
            else  pos = SidePosition.Bottom;

            if ( obj != null ) return obj.Value;

            return double.NaN;
        }

        internal double FindCenteredVerticalValue( LocationRect rect , double dH , out SidePosition pos )
        {
            var center = Math.Round( dH , Precision );
            var south = Math.Round( rect.South , Precision );

            // Sorted descending, so LastOrDefault takes the smallest value in [South, center), the
            // one nearest South, with CenterToBottom. For example, South 0, dH 5 and markers 2 and
            // 4 give 2.
            var curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where
                    Math.Round( m.Value , Precision ) >= south &&
                    Math.Round( m.Value , Precision ) < center
                orderby m.Value descending
                select m;

            GraphicIndicator obj = curMarkers.LastOrDefault();
            if (obj != null)
            {
                pos = SidePosition.CenterToBottom;
                return obj.Value;
            }

            var north = Math.Round( rect.North , Precision );

            // The second pass takes the smallest value in [center, North) with TopToCenter. If it
            // finds nothing, the nearest marker below South is returned.
            curMarkers =
                from m in Scale.Indicators.Cast<GraphicIndicator>()
                where
                    Math.Round( m.Value , Precision ) < north &&
                    Math.Round( m.Value , Precision ) >= center
                orderby m.Value descending
                select m;

            var obj2 = curMarkers.LastOrDefault();
            if (obj2 != null)
            {
                pos = SidePosition.TopToCenter;
                return obj2.Value;
            }

            return FindBottomValue( rect.South , out pos );
        }

        /// <summary>
        /// When pixels is 0, step is 0 and the remainder is NaN. The comparison is then false, so
        /// the result is NaN.
        /// </summary>
        protected static Double GetPixelTileOffset( Double position , Double zoom , Double pixels )
        {
            // Rounds position to the nearest multiple of step = pixels / 2^(zoom+8). Example: zoom
            // 0, pixels 360 give step = 360/256 = 1.40625; position 2.0 has remainder 0.59375,
            // ratio 0.42 < 0.5, so the result is 0.5625; position 2.2 has ratio 0.56, so it rounds
            // up to 2.8125.
            Double worldPixels = System.Math.Pow( 2 , zoom + 8 );
            Double step = pixels/worldPixels;
            // The % operator keeps the sign of position, so for a negative position both remainder
            // and remainder/step are negative and the first branch always runs. That moves the
            // value toward zero rather than to the nearest multiple.
            Double remainder = position%step;
            Double snapped = 0;
            if (remainder/step < 0.5)
            {
                snapped = position - remainder;
            }
            else
            {
                // When the remainder is at least half a step, the value moves up to the next
                // multiple of step.
                snapped = position + step - remainder;
            }
            return snapped;
        }

        private static void Callback( DependencyObject d , DependencyPropertyChangedEventArgs e )
        {
            // Shared by the three properties that have a callback. It does nothing unless the
            // object is a Ruller with a Rullers visual parent, and otherwise asks that parent to
            // refresh its multiscale image.
            Ruller ruller = d as Ruller;
            if ( ruller == null ) return;

            Rullers rullers = ruller.GetVisualParent<Rullers>( false );
            if ( rullers == null ) return;

            rullers.RefreshMultiScaleImage();
        }

        #endregion
    }

}
