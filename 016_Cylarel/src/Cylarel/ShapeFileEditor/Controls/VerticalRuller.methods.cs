/*
 * UpdateRuler finds which latitudes the ruler spans on screen and clamps them to Web Mercator
 * limits. It then fits the LinearScale to the valid band and derives the tick spacing and
 * first-tick offset that RenderTicks uses, before requesting a redraw. SnapToGrid moves a pixel
 * position onto that grid only while the ruler is active.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls.Gauge;

namespace Cylarel.ShapeFileEditor.Controls
{
    partial class VerticalRuller
    {
        internal void UpdateRuler(RadMap map, double mapPitchX, double mapPitchY)
        {
            LinearScale vertical = this.Content as LinearScale;
            double dim = this.VerticalPixels,
                zoomLevel = map.ZoomLevel;

            // Without a LinearScale, a height, a zoom level or a spacing above 4 pixels, the
            // spacing is set to 0, so nothing is drawn and SnapToGrid does nothing.
            if (vertical == null ||
                !(vertical.ActualHeight > 0.0 &&
                  zoomLevel > 0.0 &&
                  dim > 4.0))
            {
                this.visualPitch = 0.0;
                return;
            }

            // The parent's top margin is the ruler's vertical offset over the map, so map
            // coordinates are read at that offset.
            Thickness m = ((FrameworkElement)this.Parent).Margin;
            double myTopY = m.Top;
            double myActualHeight = vertical.ActualHeight;

            // Screen Y grows downward, so the top edge gives the highest latitude and the bottom
            // edge the lowest.
            double maxLatitude = Location.GetCoordinates(map, new System.Windows.Point(0.0, myTopY)).Latitude;
            double minLatitude = Location.GetCoordinates(map, new System.Windows.Point(0.0, myActualHeight + myTopY)).Latitude;

            bool minClamped = (minLatitude < this.mapRef.MinLatitude);
            bool maxClamped = (maxLatitude > this.mapRef.MaxLatitude);
            if (minClamped)
            {
                minLatitude = this.mapRef.MinLatitude;
            }
            if (maxClamped)
            {
                maxLatitude = this.mapRef.MaxLatitude;
            }

            if (minClamped || maxClamped)
            {
                var lowerLocation = new Location(minLatitude, 0.0);
                var minPoint      = lowerLocation.GetPoint(map);

                var upperLocation = new Location(maxLatitude, 0.0);
                var maxPoint      = upperLocation.GetPoint(map);


                // When the view reaches past the clamped limits, the scale covers only the valid
                // band; for example, maxPoint.Y 100, top 20 and height 400 give RelativeY 0.2.
                vertical.RelativeY = (maxPoint.Y - myTopY) / myActualHeight;
                vertical.RelativeHeight = (minPoint.Y - maxPoint.Y) / myActualHeight;
            }
            else
            {
                vertical.RelativeY = 0.0;
                vertical.RelativeHeight = 1.0;
            }

            vertical.Min = minLatitude;
            vertical.Max = maxLatitude;

            // 2 to the power of (zoom + 8) equals 256 × 2^zoom, for example 512 at zoom 1. When
            // mapPitchX is larger, the spacing grows by the same ratio, so mapPitchX 1024 turns a
            // spacing of 50 into 100.
            double scale = Math.Pow(2.0, zoomLevel + 8.0);
            if (scale < mapPitchX)
            {
                dim = dim * mapPitchX / scale;
            }

            // This aligns the ticks with mapPitchY. For example, 30 + 20 = 50, and 50 % 40 = 10,
            // so the first tick is at 30. C# keeps the dividend's sign for %, so a negative result
            // falls back to 0. A remainder of exactly 0 puts the first tick one full spacing down.
            dataY = (mapPitchY + myTopY) % dim;
            if (dataY < 0.0)
            {
                dataY = 0.0;
            }
            else
            {
                dataY = dim - dataY;
            }

            visualPitch = dim;

            InvalidateVisual();
        }

        internal double SnapToGrid(int lineOffset, double soloLine)
        {
            // The position is returned unchanged when there is no scale or the ruler is disabled.
            double line = soloLine;
            if (this.Scale != null &&
                visualPitch != 0.0)
            {
                double pitch = this.VerticalPixels;
               
                line = Ruller.GetPixelTileOffset(soloLine, lineOffset, pitch);
            }

            return line;
        }
    }
}
