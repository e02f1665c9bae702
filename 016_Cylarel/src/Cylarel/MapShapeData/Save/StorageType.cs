/*
 * Names five storage kinds, valued 0 through 4 in declaration order.
 */
namespace Cylarel.MapShapeData.Save
{
    public enum StorageType
    {
        Esri,
        Kml,
        Project,
        Wkb,
        Wkt
    }
}
