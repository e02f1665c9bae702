/*
 * Ties one control point to a single named property of a geometry part, reading and writing that
 * property through reflection. This lets the same class serve Location, LocationCollection and
 * LocationRect properties, plus an ellipse size handle. Changes flow both ways: the part's
 * PropertyChanged events and Replace events on a watched collection pull the value into the point
 * through UpdateLocation, while Move pushes the dragged position back through UpdateMapObject. Two
 * flags are raised during the push so that the change events it causes do not echo back into
 * UpdateLocation. Release detaches the handlers and drops the part.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Logger;
using Telerik.Windows.Controls.Map;
using System.Reflection;
using System.ComponentModel;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// 一个图形中可以沿轨迹行走的几何体都是一个ShapeDataControlPoint。
    /// ShapeDataControlPoint有一个索引属性，可以获得自身对应的位置矩阵中的索引。
    /// </summary>
    public class ShapeDataControlPoint : MapObjectBasePoint
    {
        /// <summary>
        /// 属性值
        /// </summary>
        private int _index;

        /// <summary>
        /// True only while UpdateMapObject writes this point's own collection element, so
        /// MapObjectPropertyChanging skips the Replace event that write raises.
        /// </summary>
        private bool _isIndexChanged;

        /// <summary>
        /// 正在同步属性值
        /// </summary>
        private bool _onMapObjectChanged;

        private INotifyPropertyChanged _mapObjectPart;
        /// <summary>
        /// Reflection handle on the attached property. It is null when the part's runtime type has
        /// no public property of that name, and then only the ellipse size path in UpdateLocation
        /// and UpdateMapObject acts.
        /// </summary>
        private PropertyInfo _propertyInfo;

        private string _propertyName; //被附着的属性名称

        /// <summary>
        /// 附着到source的propertyName属性；MapObject由调用者设置
        /// </summary>
        public ShapeDataControlPoint(INotifyPropertyChanged source, string propertyName, System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
            : base(null, color, selectedColor)
        {
            // MapObject is passed to the base as null. MapObjectPart must be set before the
            // property lookup and the handler hookup below, because both read it.
            MapObjectPart = source;
            PropertyName = propertyName;
            PropertyInfo = source.GetType().GetProperty(propertyName);
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// 用示顶点在LocationCollection中的位置索引
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                // Setting Index immediately re-reads the position, so the point jumps to the
                // chosen vertex or rect corner before listeners hear of the change.
                _index = value;
                UpdateLocation();
                OnPropertyChanged(ResourceKeys.IndexPropertyPath);
            }
        }

        /// <summary>
        /// 这个控制点关联的地图信息
        /// </summary>
        public INotifyPropertyChanged MapObjectPart
        {
            get { return _mapObjectPart; }
            private set { _mapObjectPart = value; }
        }

        /// <summary>
        /// MapObjectPart中被附着的属性
        /// </summary>
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
            private set { _propertyInfo = value; }
        }

        /// <summary>
        /// MapObjectPart中被附着的属性名称
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
            private set { _propertyName = value; }
        }

        /// <summary>
        /// 脱离相关MapObjectPart
        /// </summary>
        internal void Release()
        {
            // Handlers are removed before MapObjectPart is cleared, because
            // RemoveCollectionChangedHandler reads the property through MapObjectPart.
            ReleaseMapObject();
            RemoveCollectionChangedHandler();
            MapObjectPart = null;
        }

        /// <summary>
        /// 把一个顶点移动到相应位置
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            if (!e.IsEmpty)
            {
                Location currentLocation = Location;
                Location = e;
                UpdateMapObject();
            }
        }

        /// <summary>
        /// 检查点以附着到各种形状属性
        /// </summary>
        private void AddPropertyChangedHandler()
        {
            if (PropertyInfo != null)
            {
                // The collection handler is attached to the collection instance present at this
                // moment; the PropertyChanged handler below covers the case where the whole
                // property value is replaced.
                var propertyValue = PropertyInfo.GetValue(MapObjectPart) as LocationCollection;
                if (propertyValue != null)
                {
                    propertyValue.CollectionChanged += MapObjectPropertyChanging;
                }
            }
            if (MapObjectPart != null)
            {
                MapObjectPart.PropertyChanged += MapObject_PropertyChanged;
            }
        }

        /// <summary>
        /// 解除对各种形状属性的附着
        /// </summary>
        private void RemoveCollectionChangedHandler()
        {
            if (PropertyInfo != null)
            {
                var propertyValue = PropertyInfo.GetValue(MapObjectPart) as LocationCollection;
                if (propertyValue != null)
                {
                    propertyValue.CollectionChanged -= MapObjectPropertyChanging;
                }
            }
            if (MapObjectPart != null)
            {
                MapObjectPart.PropertyChanged -= MapObject_PropertyChanged;
            }
        }

        /// <summary>
        /// 空间对象属性值修改时调用的方法
        /// </summary>
        /// <param name="sender">发生对象</param>
        /// <param name="e">事件参数</param>
        private void MapObjectPropertyChanging(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only an in-place replacement of this point's own element moves it. For example, with
            // Index 2, replacing element 2 updates the point, while adds, removes or a replace at
            // another index do not.
            if (!_isIndexChanged && (e.Action == NotifyCollectionChangedAction.Replace && e.NewStartingIndex == Index))
            {
                UpdateLocation();
            }
        }

        /// <summary>
        /// 空间对象属性值修改时调用的方法
        /// </summary>
        /// <param name="sender">发生对象</param>
        /// <param name="e">事件参数</param>
        private void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignored while UpdateMapObject is writing, so the point is not reset from the value
            // it just pushed.
            if ((e.PropertyName == PropertyName) && !_onMapObjectChanged)
            {
                UpdateLocation();
            }
        }

        /// <summary>
        /// 更新控制点显示
        /// </summary>
        private void UpdateLocation()
        {
            if (PropertyInfo != null)
            {
                var propertyValue = PropertyInfo.GetValue(MapObjectPart);
                if (propertyValue == null)
                {
                    return;
                }
                if (propertyValue is Location)
                {
                    Location = (Location) propertyValue;
                }
                else if (propertyValue is LocationCollection)
                {
                    if (Index > -1)
                    {
                        var locations = (LocationCollection) propertyValue;
                        // An Index past the end clamps to the last element: with three locations
                        // and Index 5, the point takes locations[2].
                        if (Index < locations.Count)
                        {
                            Location = locations[Index];
                        }
                        else
                        {
                            Location = locations[locations.Count - 1];
                        }
                    }
                }
                else if (propertyValue is LocationRect)
                {
                    var locationRect = (LocationRect) propertyValue;
                    // A rect has two handles: Index 0 is the northwest corner, and any other Index
                    // is the southeast corner.
                    Location m_location = Index == 0 ? locationRect.Northwest : locationRect.Southeast;
                    Location = m_location;
                }
            }
            else if ((PropertyName == ResourceKeys.SizePropertyPath) && MapObjectPart is EllipseGeometryData)
            {
                var nEllipse = MapObjectPart as EllipseGeometryData;
                // The ellipse size handle sits at the lower right of its bounding box: center (10,
                // 20) with RadiusX 3 and RadiusY 2 gives (latitude 8, longitude 23).
                Location = new Location(nEllipse.Center.Latitude - nEllipse.RadiusY,
                                        nEllipse.Center.Longitude + nEllipse.RadiusX);
            }
        }

        /// <summary>
        /// 更新地图对象展示
        /// </summary>
        private void UpdateMapObject()
        {
            // Set around the whole write so MapObject_PropertyChanged ignores the events it
            // triggers.
            _onMapObjectChanged = true;
            if (PropertyInfo != null)
            {
                // Property types are tried in the order Location, LocationCollection,
                // LocationRect; a collection property with Index -1 is not written.
                if (PropertyInfo.PropertyType.IsAssignableFrom(typeof (Location)))
                {
                    PropertyInfo.SetValue(MapObjectPart, Location);
                    // Moving an ellipse center also reports a Replace with the position property
                    // path to the main window's RaiseControlPointUpdate.
                    if (MapObjectPart is EllipseGeometryData && PropertyName == ResourceKeys.CenterPropertyPath)
                    {
                        var mainWindow = MainWindow.FindParentWindow(Application.Current.MainWindow) as MainWindow;
                        if (mainWindow != null)
                        {
                            mainWindow.RaiseControlPointUpdate(NotifyCollectionChangedAction.Replace, Index, IsSelected,
                                                               MapObject, MapObjectPart, ResourceKeys.PositionPropertPath);
                        }
                    }
                }
                else if (PropertyInfo.PropertyType.IsAssignableFrom(typeof (LocationCollection)) && Index > -1)
                {
                    // Guards the element write so the Replace event it raises is not handled as an
                    // outside change.
                    _isIndexChanged = true;
                    var propertyValue = PropertyInfo.GetValue(MapObjectPart) as LocationCollection;
                    propertyValue[Index] = Location;
                    _isIndexChanged = false;
                }
                else if (PropertyInfo.PropertyType.IsAssignableFrom(typeof (LocationRect)))
                {
                    var locationRect = (LocationRect) PropertyInfo.GetValue(MapObjectPart);
                    if (Index == 0)
                    {
                        // Index 0 moves the rect while keeping its size: with GeoSize height 2 and
                        // width 4, dragging to (10, 20) gives northwest (10, 20) and southeast (8,
                        // 24).
                        locationRect = new LocationRect(Location,
                                                        new Location(Location.Latitude - locationRect.GeoSize.Height,
                                                                     Location.Longitude + locationRect.GeoSize.Width));
                    }
                    else
                    {
                        // Any other Index resizes the rect by moving only its southeast corner.
                        locationRect = new LocationRect(locationRect.Northwest, Location);
                    }
                    PropertyInfo.SetValue(MapObjectPart, locationRect);
                }
            }
            else if ((PropertyName == ResourceKeys.SizePropertyPath) && MapObjectPart is EllipseGeometryData)
            {
                EllipseGeometryData geometryData = MapObjectPart as EllipseGeometryData;
                Location oldLocation = geometryData.Center;
                // The center becomes the northernmost latitude and the westernmost longitude of
                // the old center and the handle, and the radii are then measured from that new
                // center. For example, center (10, 20) dragged to (7, 25) keeps the center and
                // gives RadiusX 5 and RadiusY 3.
                geometryData.Center = new Location(Math.Max(geometryData.Center.Latitude, Location.Latitude),
                                                   Math.Min(geometryData.Center.Longitude, Location.Longitude));
                geometryData.RadiusX = Math.Abs(Location.Longitude - geometryData.Center.Longitude);
                geometryData.RadiusY = Math.Abs(Location.Latitude - geometryData.Center.Latitude);
            }
            _onMapObjectChanged = false;
        }
    }
}
