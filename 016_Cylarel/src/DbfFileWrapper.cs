/// <summary>
/// The export settings of an ESRI shapefile (.shp with its .dbf table): the settings object of the
/// encrypted export assembly, reached through MapControlProxy.
/// </summary>
internal class DbfFileWrapper : MapControlProxy
{
    /// <summary>
    /// The encoding of the .dbf table for a language driver byte (see CodePages); the driver
    /// itself gives the code page.
    /// </summary>
    internal static DbfEncodingProxy GetDbfEncodingByDriver(byte driver)
    {
        return new DbfEncodingProxy((int)Cylarel.ShapeFileEditor.CodePages.Ignored, driver);
    }
}
