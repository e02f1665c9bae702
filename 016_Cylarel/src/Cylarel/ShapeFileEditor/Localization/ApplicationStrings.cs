namespace Cylarel.ShapeFileEditor.Localization
{
    /// <summary>
    /// Full type names of the property types that get a special default value.
    /// </summary>
    internal static class ApplicationStrings
    {
        internal const string String = "System.String";

        internal const string DateTime = "System.DateTime";
    }

    /// <summary>
    /// Texts of the new project view.
    /// </summary>
    internal static class Strings
    {
        internal const string BackgroundFileFilter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff|All files|*.*";

        internal const string BackgroundSource1 = "OpenStreetMap";

        internal const string BackgroundSource2 = "No map";

        internal const string InvalidProjectBackground = "The background image does not exist.";

        internal const string InvalidProjectPath = "The project folder or file name is not valid.";
    }
}
