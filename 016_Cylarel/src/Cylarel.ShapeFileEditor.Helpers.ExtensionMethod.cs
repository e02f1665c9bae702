/*
 * Finds the GeometryData or ExtendedDataProvider that owns a piece of map shape data by following
 * event subscriptions upward. Each Unwrap method returns its input directly if it already has the
 * wanted type. Otherwise it keeps asking ResolveDelegateTarget for the object subscribed to the
 * current object's non-public change event, stopping at the first match, or returning null once no
 * parent is found. DisplayString builds a short text label for shapes, layers, path data and
 * projects.
 */
using System;
using Telerik.Windows.Controls.Map;
using System.Reflection;
using Telerik.Windows.Controls;
using Cylarel.MapShapeData.Load;
using System.Windows;

static class ShapeDataLookup
{
    internal static GeometryData UnwrapGeometryData(object i)
    {
        GeometryData gd = i as GeometryData;

        if (gd == null)
        {
            object current = i;
            while (current != null)
            {
                if (current is GeometryData)
                {
                    gd = current as GeometryData;
                    break;
                }

                // Climb one level; a null parent ends the loop with gd still null.
                current = ResolveDelegateTarget(current);
            }
        }
        return gd;
    }

    internal static ExtendedDataProvider UnwrapExtendedDataProvider(object i)
    {
        ExtendedDataProvider swo = i as ExtendedDataProvider;

        if (swo == null)
        {
            object current = i;
            while (current != null)
            {
                if (current is ExtendedDataProvider)
                {
                    swo = current as ExtendedDataProvider;
                    break;
                }

                current = ResolveDelegateTarget(current);
            }
        }
        return swo;
    }

    /// <summary>
    /// Uses reflection to read the delegate stored behind PositionChanged for path figures and
    /// segments, or ShapeVisualChanged for geometry, and returns that delegate's Target as the
    /// parent. Returns null when the event, its field or any handler is missing.
    /// </summary>
    internal static object ResolveDelegateTarget(object obj)
    {
        object parent = null;
        string strEvent = "PositionChanged";
        EventInfo eventInfo;
        if (obj is PathFigureData)
        {
            eventInfo = obj.GetType().GetEvent(strEvent,
                                               BindingFlags.Instance | BindingFlags.NonPublic);
        }
        else if (obj is PathSegmentData)
        {
            eventInfo = obj.GetType().GetEvent(strEvent,
                                               BindingFlags.Instance | BindingFlags.NonPublic);
        }
        else if (obj is GeometryData)
        {
            strEvent = "ShapeVisualChanged";
            eventInfo = obj.GetType().GetEvent(strEvent,
                                               BindingFlags.Instance | BindingFlags.NonPublic);
        }
        else
        {
            return null;
        }

        if (eventInfo != null)
        {
            // Field-like events keep their delegate in a private field of the same name; an event
            // with custom accessors has no such field and yields null.
            FieldInfo fieldInfo = eventInfo.DeclaringType.GetField(
                eventInfo.Name, BindingFlags.Instance | BindingFlags.NonPublic);

            if (fieldInfo != null)
            {
                MulticastDelegate multiCastDelegate =
                    fieldInfo.GetValue(obj) as MulticastDelegate;

                if (multiCastDelegate != null)
                {
                    // With several handlers this is the target of the last one subscribed; a
                    // static handler gives null.
                    parent = multiCastDelegate.Target;
                }
            }
        }
        return parent;
    }

    private static string DisplayString(object obj)
    {
        string displayString = null;
        if (obj is MapShapeData)
        {
            displayString = obj.GetType().Name + " - " +
                            (obj as MapShapeData).ExtendedData.GetValue("Name");
        }
        else if (obj is LayerInfo)
        {
            LayerInfo layerInfo = (obj as LayerInfo);

            // A layer without a Uri is shown as its name followed by " - ".
            displayString = layerInfo.Name + " - " + (layerInfo.Uri != null ? layerInfo.Uri.ToString() : "");
        }
        else if (obj is PathSegmentData)
        {
            displayString = obj.GetType().Name;
        }
        else if (obj is PathFigureData)
        {
            displayString = obj.GetType().Name;
        }
        else if (obj is GeometryData)
        {
            displayString = obj.GetType().Name;
        }
        else if (obj is ProjectInfo)
        {
            displayString = (obj as ProjectInfo).Uri.ToString();
        }
        return displayString;
    }
}
