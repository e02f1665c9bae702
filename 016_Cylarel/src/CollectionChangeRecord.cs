using System.Collections.Specialized;
using Cylarel.ShapeFileEditor.Models;

/// <summary>
/// Holds one collection change: its action, the control point it concerns, and whether the change
/// is selected. It is a plain value holder, so setting these properties raises no notification.
/// </summary>
internal class CollectionChangeRecord
{
    /// <summary>
    /// The action to perform.
    /// </summary>
    private NotifyCollectionChangedAction action;
    /// <summary>
    /// Identifies whether this change is selected.
    /// </summary>
    private bool isSelected;

    /// <summary>
    /// The received point to transfrom.
    /// </summary>
    private ShapeDataControlPoint point;

    public NotifyCollectionChangedAction Action
    {
        get
        {
            return this.action;
        }
        set
        {
            this.action = value;
        }
    }
    public bool IsSelected
    {
        get
        {
            return this.isSelected;
        }
        set
        {
            this.isSelected = value;
        }
    }
    public ShapeDataControlPoint Point
    {
        get
        {
            return this.point;
        }
        set
        {
            this.point = value;
        }
    }
}
