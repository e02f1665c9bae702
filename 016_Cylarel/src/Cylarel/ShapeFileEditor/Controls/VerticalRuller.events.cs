/*
 * Draws one 5-pixel tick per step at the ruler's right edge, from the scale's top plus dataY down
 * to its bottom. When grid lines are on, each tick also gets a thin line running right across the
 * map for MapWidth pixels.
 */
using System.Windows;
using System.Windows.Media;
namespace Cylarel.ShapeFileEditor.Controls
{
    partial class VerticalRuller
    {
        private void RenderTicks(DrawingContext e)
        {
            double actualWidth = this.ActualWidth,
                actualHeight = this.ActualHeight;

            // The scale's band in pixels; for example, with RelativeY 0.1, RelativeHeight 0.8 and
            // a height of 500, ticks run from 50 to 450.
            double tickY = (Scale.RelativeY * actualHeight),
                maxY = tickY + (actualHeight * Scale.RelativeHeight);

            double pitch = MapWidth;
            bool renderGrid = this.ShowGridLines;

            double startY = tickY + this.dataY;
            // The loop ends because OnRender calls this only when visualPitch is above 9.
            while (startY < maxY)
            {
                e.DrawLine(tickPen, new Point(actualWidth - 5.0, startY), new Point(actualWidth, startY));
                if (renderGrid)
                {
                    e.DrawLine(tickPen2, new Point(actualWidth, startY), new Point(actualWidth + pitch, startY));
                }
                startY += this.visualPitch;
            }
        }
    }
}
