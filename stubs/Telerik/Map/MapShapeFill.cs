// Stand-in for Telerik's map fills: MapShapeDataFill (colours and stroke settings as stored with
// map data) and MapShapeFill (the brushes a layer draws with). Written from the callers in this
// repository; MapShapeDataFill keeps its colours and enums in plain fields.
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public class MapShapeDataFill
    {
        private uint fillColor;
        private uint strokeColor;
        private int strokeDashCap;
        private int strokeEndLineCap;
        private int strokeStartLineCap;
        private int strokeLineJoin;

        public Color FillColor
        {
            get { return ToColor(fillColor); }
            set { fillColor = FromColor(value); }
        }

        public Color StrokeColor
        {
            get { return ToColor(strokeColor); }
            set { strokeColor = FromColor(value); }
        }

        public double StrokeThickness { get; set; }

        public double[] StrokeDashArray { get; set; }

        public double StrokeDashOffset { get; set; }

        public double StrokeMiterLimit { get; set; }

        public PenLineCap StrokeDashCap
        {
            get { return (PenLineCap)strokeDashCap; }
            set { strokeDashCap = (int)value; }
        }

        public PenLineCap StrokeEndLineCap
        {
            get { return (PenLineCap)strokeEndLineCap; }
            set { strokeEndLineCap = (int)value; }
        }

        public PenLineCap StrokeStartLineCap
        {
            get { return (PenLineCap)strokeStartLineCap; }
            set { strokeStartLineCap = (int)value; }
        }

        public PenLineJoin StrokeLineJoin
        {
            get { return (PenLineJoin)strokeLineJoin; }
            set { strokeLineJoin = (int)value; }
        }

        private static Color ToColor(uint argb)
        {
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        private static uint FromColor(Color color)
        {
            return ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;
        }
    }

    public class MapShapeFill
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public DoubleCollection StrokeDashArray { get; set; }

        public double StrokeDashOffset { get; set; }

        public double StrokeMiterLimit { get; set; }

        public PenLineCap StrokeDashCap { get; set; }

        public PenLineCap StrokeEndLineCap { get; set; }

        public PenLineCap StrokeStartLineCap { get; set; }

        public PenLineJoin StrokeLineJoin { get; set; }
    }
}
