/*
 * Picks the WPF data template for each editor control point by its runtime type, so points of
 * different roles look different on the map. The nine template properties are plain stores filled
 * by whoever creates the selector, and SelectTemplate only reads them. Type checks run in a fixed
 * order and the first match wins, which matters where one point type derives from another. Group
 * size, rotate and center points reuse the single-shape size, rotate and center templates, so only
 * group location and group geometry points have group-specific looks.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.ShapeFileEditor.Models;

namespace Cylarel.ShapeFileEditor
{

    public class ControlPointTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Backing stores for the template properties. Any store left unset stays null, and
        /// SelectTemplate then returns null for the point types mapped to it.
        /// </summary>
        private DataTemplate _cenerShapePointTemplate;
        private DataTemplate _figureStartPointTemplate;
        private DataTemplate _groupGeometryPointTemplate;
        private DataTemplate _groupLocationPointTemplate;
        private DataTemplate _indexedShapePointTemplate;
        private DataTemplate _pointTemplate;
        private DataTemplate _rotateShapePointTemplate;
        private DataTemplate _simpleShapePointTemplate;
        private DataTemplate _shapeSizePointTemplate;

        /// <summary>
        /// 椭圆形中心点模板
        /// </summary>
        public DataTemplate CenerShapePointTemplate
        {
            get { return _cenerShapePointTemplate; }
            set { _cenerShapePointTemplate = value; }
        }
        
        /// <summary>
        /// 任意多边形起始点模板
        /// </summary>
        public DataTemplate FigureStartPointTemplate
        {
            get { return _figureStartPointTemplate; }
            set { _figureStartPointTemplate = value; }
        }

        /// <summary>
        /// 组合对象基点模板
        /// </summary>
        public DataTemplate GeometryGroupBasePointTemplate
        {
            get { return _groupGeometryPointTemplate; }
            set { _groupGeometryPointTemplate = value; }
        }

        /// <summary>
        /// 组合对象触发修改位置点的点模板
        /// </summary>
        public DataTemplate GroupLocationPointTemplate
        {
            get { return _groupLocationPointTemplate; }
            set { _groupLocationPointTemplate = value; }
        }

        /// <summary>
        /// 标记了点索引的点模板
        /// </summary>
        public DataTemplate IndexedShapePointTemplate
        {
            get { return _indexedShapePointTemplate; }
            set { _indexedShapePointTemplate = value; }
        }

        /// <summary>
        /// 地图对象基点模板
        /// </summary>
        public DataTemplate MapObjectBasePointTemplate
        {
            // Backed by _pointTemplate, which SelectTemplate reads directly for
            // MapShapeControlPoint items.
            get { return _pointTemplate; }
            set { _pointTemplate = value; }
        }

        /// <summary>
        /// 单对象旋转控制点模板
        /// </summary>
        public DataTemplate RotateShapePointTemplate
        {
            get { return _rotateShapePointTemplate; }
            set { _rotateShapePointTemplate = value; }
        }

        /// <summary>
        /// 普通形状控制点模板
        /// </summary>
        public DataTemplate SimpleShapePointTemplate
        {
            get { return _simpleShapePointTemplate; }
            set { _simpleShapePointTemplate = value; }
        }

        /// <summary>
        /// 单对象伸缩控制点模板
        /// </summary>
        public DataTemplate ShapeSizePointTemplate
        {
            get { return _shapeSizePointTemplate; }
            set { _shapeSizePointTemplate = value; }
        }

        /// <summary> 
        /// 根据控制点元素的类型，选择相应的点模板。
        /// </summary>
        /// <param name="item">元素对象</param>
        /// <param name="container">容器。</param>
        /// <returns>返回点元素的模板；若模板选择器未指出何种模板可用，则返回一个 null 引用。</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container) //重写选模板类型方法
        {
            if (item is GeometryGroupControlPoint)
            {
                return GeometryGroupBasePointTemplate;
            }
            var mapContent = item as MapShapeControlPoint;
            if (mapContent != null)
            {
                // Reads the field behind MapObjectBasePointTemplate directly, which gives the same
                // result as going through that property.
                return _pointTemplate;
            }
            // FigureStartControlPoint derives from ShapeDataControlPoint, so this check has to
            // stay above the ShapeDataControlPoint test or figure start points would get the
            // indexed or simple template instead.
            if (item is FigureStartControlPoint)
            {
                return FigureStartPointTemplate;
            }
            var indexedPoint = item as ShapeDataControlPoint;
            if (indexedPoint != null)
            {
                // A non-negative Index marks a point tied to one vertex of a location collection;
                // a point with Index -1, for example, falls through to the simple template.
                if (indexedPoint.Index > -1)
                {
                    return IndexedShapePointTemplate;
                }
                return SimpleShapePointTemplate;
            }
            if (item is ShapeRotateControlPoint)
            {
                return RotateShapePointTemplate;
            }
            if (item is ShapeSizeControlPoint)
            {
                return ShapeSizePointTemplate;
            }
            if (item is ShapeCenterControlPoint)
            {
                return CenerShapePointTemplate;
            }
            if (item is GroupLocationControlPoint)
            {
                return GroupLocationPointTemplate;
            }
            // Group size, rotate and center points share the templates of the single-shape points
            // of the same role.
            if (item is GroupSizeControlPoint)
            {
                return ShapeSizePointTemplate;
            }
            if (item is GroupRotateControlPoint)
            {
                return RotateShapePointTemplate;
            }
            if (item is GroupCenterControlPoint)
            {
                return CenerShapePointTemplate;
            }
            // Items of no listed type, including null, get no template from this selector.
            return null;
        }
    }
}
