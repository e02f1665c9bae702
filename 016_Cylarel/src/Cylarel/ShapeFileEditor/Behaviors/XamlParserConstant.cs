namespace Cylarel.ShapeFileEditor.Behaviors
{
    /// <summary>
    /// The drag visual's template and the keys under which a drag from the library tree carries its
    /// data; MapDragDropBehavior reads the same keys on drop.
    /// </summary>
    internal static class XamlParserConstant
    {
        internal const string DataTemplate = "DataTemplate";

        internal const string PortionOfXmlFile = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding CurrentDraggedItem.Header}\" Margin=\"4\" />";

        internal const string CurrentDraggedItemKey = "shapeData";

        internal const string DropIndicationDetailsKey = "DropIndicationDetails";

        internal const string DefaultVisual = "visual";
    }
}
