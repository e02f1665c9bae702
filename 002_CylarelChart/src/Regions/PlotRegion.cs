/*
 * The chart's plot area, drawn as a rectangle with square corners. Its size is set from outside
 * through RegionSize, and ContentSize takes that size and removes the border.
 */
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
    /// <summary>
    /// Region shape class for the "plot area"
    /// </summary>
    internal class PlotRegion : ShapedRegion
    {
        /// <summary>
        /// One shape definition is shared by every plot region; the static constructor sets it to a
        /// rectangle with zero corner radii before any instance passes it to the base class.
        /// </summary>
        private static readonly ShapeDefinition m_oAreaShape = new ShapeDefinition(null, null);

        static PlotRegion()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PlotRegion),
                        new FrameworkPropertyMetadata(typeof(PlotRegion)));

            m_oAreaShape.ShapeType = ShapeType.Rectangle;
            m_oAreaShape.RadiusX = 0;
            m_oAreaShape.RadiusY = 0;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public PlotRegion(
            License aoLicense,
            Layouts.Chart aoChart) :
            base(aoLicense, aoChart, aoChart.Layout.PlotArea.Fill, m_oAreaShape)
        {
            // Registers itself with the layout's plot area while it is being built.
            aoChart.Layout.PlotArea.AddRegion(this);
        }

        /// <summary>
        /// Get the content region
        /// </summary>
        public override Size ContentSize
        {
            get
            {
                // Until RegionSize is set, m_oSize is 0 by 0, so the content size is computed from
                // an empty rectangle.
                Rect loContent = m_oFill.Border.GetInnerRectangle(
                    new Rect(0, 0, m_oSize.Width, m_oSize.Height), 0d, 0d);

                return new Size(loContent.Width, loContent.Height);
            }
        }


        private Size m_oSize;


        /// <summary>
        /// Get/set the plot area size - glue logic
        /// </summary>
        public override Size RegionSize
        {
            get
            {
                return m_oSize;
            }

            set
            {
                m_oSize = value;
            }
        }
    }
}
