using System;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Gauge;
using System.Windows.Media;
using System.Windows;

namespace Cylarel.ShapeFileEditor.Controls
{
    /// <summary>
    /// Interaction logic for HorizontalRuller.xaml
    /// </summary>
    public partial class HorizontalRuller : Ruller
    {
        private ISpatialReference spatialReferenceSRID;
        private double xOffset; 
        /// <summary>
        /// Pixel distance between ticks. Zero means no valid scale has been computed yet.
        /// </summary>
        private double xStep;  
        private double tickSpacing;
        private double xMinLocation;
        private double xMaxLocation;
        private Pen pen;
        private Pen thinPen;

        /// <summary>
        /// A render method.
        /// </summary>
        /// <param name="drawingContext">The drawingContext instance.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (this.Scale == null)
            {
                return;
            }

            // Ticks spaced 9 pixels or less are skipped, and so is a ruler that has not been
            // scaled.
            if (xStep > 9)
            {
                double step = this.Scale.Distribution.GetRelativeValue(this.Scale.Min, this.Scale.Max, this.Scale.Min);

                double ActualWidth = this.ActualWidth;
                double ActualHeight = this.ActualHeight;

                double x1 = this.Scale.RelativeX * ActualWidth;
                // Reused as the right-hand pixel limit of the scale, not the control width.
                ActualWidth = x1 + ActualWidth * this.Scale.RelativeWidth;
                double y1 = this.MapHeight;
                bool showGridLines = this.ShowGridLines;

                for (double i = x1 + xOffset; i < ActualWidth; i += xStep)
                {
                    drawingContext.DrawLine(pen, new Point(i, ActualHeight - 5), new Point(i, ActualHeight));
                    if (showGridLines)
                    {
                        // Grid lines extend below the ruler across MapHeight pixels, so they cover
                        // the map.
                        drawingContext.DrawLine(thinPen, new Point(i, ActualHeight), new Point(i, ActualHeight + y1));
                    }
                }
            }
        }


        /// <summary>
        /// Recomputes the longitude range and tick spacing for the current view. xStep is reset
        /// first, so any early return blocks both drawing and snapping.
        /// </summary>
        internal void UpdateScale(RadMap theMap, double left, double top)
        {
            xStep = 0;

            LinearScale linearScale = this.Content as LinearScale;
            if (linearScale == null)
            {
                return;
            }

            double pixels = HorizontalPixels;

            double zoomLevel = theMap.ZoomLevel;
            

            if (linearScale.ActualWidth > 0 && zoomLevel > 0 && pixels > 4)
            {
                xMinLocation = left;
                xMaxLocation = top;

                // Assumes the parent is a FrameworkElement; its left margin offsets the ruler from
                // the map's pixel origin.
                Thickness t = ((FrameworkElement)this.Parent).Margin;
                double offset = t.Left;

                double width = linearScale.ActualWidth;

                // Longitude at the right edge, which becomes Max; the one at the left edge becomes
                // Min.
                double maxLongitude = Location.GetCoordinates(theMap, new Point(width + offset, 0)).Longitude;
                double minLongitude = Location.GetCoordinates(theMap, new Point(offset, 0)).Longitude;

                // Account for when the minimum value of the ruler is outside the spatial reference WarpRange.
                bool adjustForMin = minLongitude < this.spatialReferenceSRID.MinLongitude;
                // Account for when the maximum value of the ruler is outside the spatial reference WarpRange.
                bool adjustForMax = maxLongitude > this.spatialReferenceSRID.MaxLongitude;

                // Both ends are clamped to the spatial reference's longitude limits. The scale is
                // then shrunk to the pixel span of the valid range, so ticks are not drawn off the
                // world.
                if (adjustForMin)
                {
                    minLongitude = this.spatialReferenceSRID.MinLongitude;
                }

                if (adjustForMax)
                {
                    maxLongitude = this.spatialReferenceSRID.MaxLongitude;
                }

                if (adjustForMax ||adjustForMin)
                {
                    Location result = new Location(0, minLongitude);
                    Point lowLocation = result.GetPoint(theMap);
                    Location locationUpp = new Location(0, maxLongitude);
                    Point highLocation = locationUpp.GetPoint(theMap);
                    linearScale.RelativeX = ((lowLocation.X - offset) / width);
                    linearScale.RelativeWidth = (highLocation.X - lowLocation.X) / width;
                }
                else
                {
                    linearScale.RelativeX = 0;
                    linearScale.RelativeWidth = 1;
                }

                linearScale.Min = minLongitude;
                linearScale.Max = maxLongitude;

                // Map width in pixels at this zoom: 256 * 2^zoom, e.g. zoom 2 gives 1024.
                double fullZoom = Math.Pow(2, zoomLevel + 8);
                this.tickSpacing = (pixels * left) / fullZoom;
                
                // Once the whole world is narrower than left, the step switches to the scaled
                // tickSpacing.
                if (fullZoom < left)
                {
                    pixels = this.tickSpacing;
                }

                // Shifts the first tick so ticks stay fixed to the map while panning. For example,
                // top 25, offset 0 and pixels 10 give remainder 5, so the first tick is at 5. A
                // negative remainder becomes 0 instead.
                this.xOffset = (top + offset) % pixels;
                if (this.xOffset < 0)
                {
                    this.xOffset = 0;
                }
                else
                {
                    this.xOffset = pixels - this.xOffset;
                }

                this.xStep = pixels;
                this.InvalidateVisual();
            }
        }


        /// <summary>
        /// Snaps a position to the tick grid. It is returned unchanged until UpdateScale has
        /// produced a nonzero step.
        /// </summary>
        internal double AlignToGrid(int zoomLevel, double relativePos)
        {
            double retValue = relativePos;
            if (this.Scale != null && this.xStep != 0)
            {
                retValue = Ruller.GetPixelTileOffset(relativePos, zoomLevel, HorizontalPixels);
            }
            
            return retValue;

        }


        /// <summary>
        /// initialization logic.
        /// </summary>
        public HorizontalRuller()
            : base()
        {
            this.InitializeComponent();
            // Longitude limits used for clamping come from Web Mercator.
            this.spatialReferenceSRID = SpatialReferences.WebMercator;
            this.pen = new Pen(Brushes.Black, 1);

            // Freeze the pen so changes cannot be made to it because it is used on the UI thread.
            this.pen.Freeze();

            this.thinPen = new Pen(Brushes.Black, 0.3);

            // Freeze the pen so changes cannot be made to it because it is used on the UI thread.
            this.thinPen.Freeze();

            // Note: For performance reasons, you should freeze all Pen, Brush, and Geometry objects you offer through your graphics system to the extent possible.
            // Freezing objects whenever possible improves performance.
        }
    }
}
