/*
 * Adds no behaviour of its own; it forwards the data provider and the fill and border brushes to
 * MapShapeControlPoint.
 */
using System.Windows.Media;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    public class GeometryGroupControlPoint : MapShapeControlPoint
    {
        public GeometryGroupControlPoint( ExtendedDataProvider map, SolidColorBrush fillColor, SolidColorBrush borderColor ) : base (map, fillColor, borderColor)
        {
        }
    }
}
