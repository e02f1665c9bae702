/*
 * Supplies map layout values for ControlPointInfo items. GetLocation and GetZIndex read them from
 * the item and fall back to Location.Empty and int.MinValue for any other object, while the
 * remaining members return NaN, no hotspot and an empty zoom range.
 */
using System.Windows;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;

class ControlPointPropertyAccessor : IMapPropertyAccessor
{
    public double GetDouble(object item, DataMember member)
    {
        double retValue = double.NaN;
        return retValue;
    }

    public HotSpot GetHotspot(object item)
    {
        return null;
    }

    public Location GetLocation(object item)
    {
        Location location;
        ControlPointInfo datapoint = item as ControlPointInfo;
        if (datapoint != null)
        {
            location = datapoint.Location;
        }
        else
        {
            location = Location.Empty;
        }
        return location;
    }

    public int GetZIndex(object item)
    {
        int zindex;
        ControlPointInfo datapoint = item as ControlPointInfo;
        if (datapoint != null)
        {
            zindex = datapoint.ZIndex;
        }
        else
        {
            // Non-control-point items get the lowest possible z-index.
            zindex = int.MinValue;
        }
        return zindex;
    }

    public ZoomRange GetZoomRange(object item)
    {
        return ZoomRange.Empty;
    }
}
