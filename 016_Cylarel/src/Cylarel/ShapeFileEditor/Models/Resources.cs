namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Where the built-in shape libraries live: their resource folder, which is also the base name
    /// of the resources holding their localized names.
    /// </summary>
    internal static class Resources
    {
        internal const string LibraryDefaultResxFilePath = "Cylarel.ShapeFileEditor.Resources.Libraries";
    }
}
