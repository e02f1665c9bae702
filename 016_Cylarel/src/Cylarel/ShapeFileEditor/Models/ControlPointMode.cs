namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Which change a shape's control points apply to: turning the shape or resizing it. The group
    /// toggle (Location) and the context menu (Position) name the turning mode otherwise.
    /// </summary>
    public enum MapObjectControlMode
    {
        Rotate,
        Size,
        Location = Rotate,
        Position = Rotate
    }

    public interface IControlPointMode
    {
        MapObjectControlMode Mode
        {
            get;
            set;
        }
    }
}
