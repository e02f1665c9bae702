namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Which change a shape's control points apply to: turning the shape or resizing it.
    /// </summary>
    public enum MapObjectControlMode
    {
        Rotate,
        Size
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
