namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Which change a shape's control points apply to: turning the shape, resizing it or moving it.
    /// </summary>
    public enum MapObjectControlMode
    {
        Rotate,
        Size,
        Location,
        Position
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
