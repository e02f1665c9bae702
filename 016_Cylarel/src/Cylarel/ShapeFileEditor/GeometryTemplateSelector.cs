/*
 * Chooses a data template for a map geometry item from its runtime type. Path geometry data and
 * geometry group data each get the template set on their own property, and every other item falls
 * back to the common template.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor
{
    public class GeometryTemplateSelector : DataTemplateSelector
    {
        private DataTemplate _commonGeometryTemplate;
        private DataTemplate _geometryGroupDataTemplate;
        private DataTemplate _pathGeometryDataTemplate;
        
        public DataTemplate CommonGeometryTemplate
        {
            get
            {
                return _commonGeometryTemplate;
            }
            set
            {
                _commonGeometryTemplate = value;
            }
        }
        
        public DataTemplate GeometryGroupDataTemplate
        {
            get
            {
                return _geometryGroupDataTemplate;
            }
            set
            {
                _geometryGroupDataTemplate = value;
            }
        }
        
        public DataTemplate PathGeometryDataTemplate
        {
            get
            {
                
                return _pathGeometryDataTemplate;
            }
            set 
            {
                _pathGeometryDataTemplate = value;

            }
        }
        
        /// <summary>
        /// Tests the path type before the group type, so an item that matched both would get the
        /// path template. A null item matches neither test and gets the common template, and a
        /// property that was never set returns null.
        /// </summary>
        public override DataTemplate SelectTemplate( object item, DependencyObject obj )
        {
            if ( item is PathGeometryData )
            {
                return PathGeometryDataTemplate;
            }
            if ( item is GeometryGroupData )
            {
                return GeometryGroupDataTemplate;
            }
            return CommonGeometryTemplate;
        }
    }
}
