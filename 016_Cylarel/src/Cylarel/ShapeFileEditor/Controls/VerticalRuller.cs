/*
 * Draws tick marks down the right edge of a vertical ruler beside the map, using the offset and
 * spacing that UpdateRuler computes. The constructor creates two frozen black pens, a thick one
 * for ticks and a thin one for grid lines, and keeps the Web Mercator reference whose latitude
 * limits UpdateRuler clamps to.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls.Gauge;

namespace Cylarel.ShapeFileEditor.Controls
{
    /// <remarks>
    /// Alternative rendering for <see cref="Ruller"/>
    /// </remarks>
    public partial class VerticalRuller : Ruller
    {
        private ISpatialReference mapRef;

        /// <summary>
        /// Pixel distance from the top of the scale to the first tick.
        /// </summary>
        private double dataY;

        /// <summary>
        /// Pixel spacing between ticks; 0 means the ruler is disabled.
        /// </summary>
        private double visualPitch;

        private Pen tickPen;

        private Pen tickPen2;

        /// <summary>
        /// initialization logic.
        /// </summary>
        public VerticalRuller()
        {
            this.InitializeComponent();
            // Latitude limits used for clamping come from Web Mercator.
            this.mapRef = SpatialReferences.WebMercator;
            this.tickPen = new Pen(Brushes.Black, 1);
            // A frozen pen cannot be changed, so WPF can reuse it on every render without tracking
            // changes.
            this.tickPen.Freeze();
            this.tickPen2 = new Pen(Brushes.Black, 0.3);
            this.tickPen2.Freeze();
        }

        protected override void OnRender(DrawingContext e)
        {
            base.OnRender(e);

            // Ticks closer than 9 pixels apart are not drawn, which also covers the disabled state
            // where the spacing is 0.
            if (this.Scale != null &&
                this.visualPitch > 9.0)
            {
                this.RenderTicks(e);
            }
        }
    }
}
