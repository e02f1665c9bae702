/*
 * A ShapeDataControlPoint attached to the PathFigureStartLocation property of a path figure, so
 * dragging it rewrites that figure's start point through the base class.
 */
using System.Windows.Media;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    public class FigureStartControlPoint : ShapeDataControlPoint
    {
        public FigureStartControlPoint(PathFigureData pathFigure, SolidColorBrush borderBrush,
                                       SolidColorBrush fillBrush)
            : base(pathFigure, ResourceKeys.PathFigureStartLocation, borderBrush, fillBrush)
        {
        }
    }
}
