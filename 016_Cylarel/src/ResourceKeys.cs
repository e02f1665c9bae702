/// <summary>
/// Texts, names and keys the editor uses. Plain-named members hold the value their use implies;
/// members whose value is hidden data (scrambled names, licence data) are declared without a value.
/// </summary>
internal static class ResourceKeys
{
    // Separators and markers of messages, logs and titles.
    internal const string AggregateDetailsSeparator = "\r\n\r\n";
    /// <summary>
    /// One line break between messages, whereas AggregateDetailsSeparator above leaves a blank line
    /// between detail blocks. For example, joining messages A and B with this value gives A, a line
    /// break, then B.
    /// </summary>
    internal const string AggregateMessageSeparator = "\r\n";
    internal const string TypeNameSeparator = ": ";
    internal const string CallStackSeparator = "\r\n";
    /// <summary>
    /// The two inner-exception separators differ only in the line break. This one starts the arrow
    /// on a new line; InnerMessageSeparator keeps it on the same line, so A and B give "A ---&gt;
    /// B".
    /// </summary>
    internal const string InnerExceptionSeparator = "\r\n---> ";
    internal const string InnerMessageSeparator = " ---> ";
    /// <summary>
    /// NewLine and CrLf hold the same Windows line break but are separate constants, so editing one
    /// leaves the other unchanged.
    /// </summary>
    internal const string NewLine = "\r\n";
    internal const string CrLf = "\r\n";
    internal const string LogSeparator = " ";
    internal const string MessageSeparator = "\r\n";
    /// <summary>
    /// Joining A and B with TitleSeparator and then appending ModifiedMarker gives "A - B *". The
    /// marker begins with a space so it never touches the preceding text.
    /// </summary>
    internal const string TitleSeparator = " - ";
    internal const string ModifiedMarker = " *";

    // Names of the properties whose change notifications the control points and views follow.
    internal const string AngleProperty = "Angle";
    /// <summary>
    /// Property-change names are plain strings, so these values only work while they match the real
    /// property names exactly. Renaming a property without updating its constant still compiles,
    /// but the reaction to that property stops.
    /// </summary>
    internal const string CenterProperty = "Center";
    internal const string CenterPropertyPath = "Center";
    internal const string HeightProperty = "Height";
    internal const string WidthProperty = "Width";
    internal const string IndexPropertyPath = "Index";
    /// <summary>
    /// The value is what gets matched, not the member name: this one holds Location, and
    /// SizePropertyPath holds GeoSize.
    /// </summary>
    internal const string PositionPropertPath = "Location";
    internal const string SizePropertyPath = "GeoSize";
    internal const string HasChangesPropertyName = "HasChanges";
    internal const string FiguresPropertyName = "Figures";
    internal const string PointsPropertyName = "Points";

    // Properties of shape parts that carry the location of a control point.
    internal const string CornerPointLocationNames = "Point2";
    /// <summary>
    /// Points names a collection of locations, not a single one. CollectionSegmentLocationName
    /// holds the same value.
    /// </summary>
    internal const string PolylinePointLocationNames = "Points";
    internal const string PathFigureStartLocation = "StartPoint";
    internal const string PathFigureStartLocationName = "StartPoint";
    internal const string EllipseGeometryCenterLocationName = "Center";
    internal const string EllipseGeometrySizeSettingLocationName = "GeoSize";
    /// <summary>
    /// Location and size of a rectangle geometry both come from its one Rect property, so both
    /// constants hold Rect.
    /// </summary>
    internal const string RectangleGeometryLocationName = "Rect";
    internal const string RectangleGeometrySizeLocationName = "Rect";
    internal const string ArcSegmentPointLocationName = "Point";
    /// <summary>
    /// These names follow WPF's segment classes. BezierSegment has two control points, Point1 and
    /// Point2, and an end point, Point3. QuadraticBezierSegment has the control point Point1 and
    /// the end point Point2, as the last two constants below record.
    /// </summary>
    internal const string BezierSegmentPoint1LocationName = "Point1";
    internal const string BezierSegmentPoint2LocationName = "Point2";
    internal const string BezierSegmentPoint3LocationName = "Point3";
    internal const string CollectionSegmentLocationName = "Points";
    internal const string LineSegmentPointLocationName = "Point";
    internal const string QuadraticBezierSegmentControlPointLocationName = "Point1";
    internal const string QuadraticBezierSegmentEndPointLocationName = "Point2";

    // Fill command parameters: the can-execute query and the command are the same parameter, the name of the fill property.
    internal const string LayerFillQuery = "ShapeFill";
    /// <summary>
    /// Each query equals its command, so one parameter value serves both the can-execute check and
    /// the execution. The layer and map-shape variants are also equal, for example ShapeFill in
    /// both. The parameter alone can't tell a layer fill from a shape fill; the command it comes
    /// with decides that.
    /// </summary>
    internal const string LayerFillCommand = "ShapeFill";
    internal const string LayerHighlightFillQuery = "HighlightFill";
    internal const string LayerHighlightFillCommand = "HighlightFill";
    internal const string LayerSelectedFillQuery = "SelectedFill";
    internal const string LayerSelectedFillCommand = "SelectedFill";
    internal const string MapShapeFillQuery = "ShapeFill";
    internal const string MapShapeFillCommand = "ShapeFill";
    internal const string MapShapeHighlightFillQuery = "HighlightFill";
    internal const string MapShapeHighlightFillCommand = "HighlightFill";
    internal const string MapShapeSelectedFillQuery = "SelectedFill";
    internal const string MapShapeSelectedFillCommand = "SelectedFill";

    // Keys of the main window resources (MainWindow.xaml).
    internal const string GeometryTemplateSelectorKey = "GeometryTemplateSelector";
    internal const string GeometryGroupDataTemplateKey = "GeometryGroupDataTemplate";
    internal const string TabHeaderDataTemplateKey = "TabHeaderDataTemplate";
    /// <summary>
    /// The resource key differs from the member name: ControlPointTemplateSelector.
    /// MenuHeaderTemplateKey and LayerItemTemplate hold the same key, so both look up one resource.
    /// </summary>
    internal const string VisualizationTemplateSelectorKey = "ControlPointTemplateSelector";
    internal const string MenuHeaderTemplateKey = "LayerItemTemplate";
    internal const string LayerItemTemplate = "LayerItemTemplate";

    // Files, folders and resources.
    internal const string ApplicationIconUri = "pack://application:,,,/Images/Application.ico";
    internal const string CompanyFolderWithMapping = "Cylarel";
    internal const string ProjectFolderWithMapping = "Shape File Editor";
    internal const string DefaultLoggerFileName = "ShapeFileEditor.log";
    internal const string InstallationDirectory = "Installation";
    internal const string ProjectsDirectory = "Projects";
    internal const string ProjectInfoFile = "NewProject.xml";
    /// <summary>
    /// A relative path with a forward slash. The two library paths below start with the same text
    /// as Models.Resources.LibraryDefaultResxFilePath, so changing that constant means changing
    /// these prefixes too.
    /// </summary>
    internal const string DescriptorsFile = "Resources/PropertyDescriptors.xml";
    internal const string ContextMenuResourcesBaseName = "Cylarel.ShapeFileEditor.Resources.ContextMenu";
    internal const string ShapeEditorLibraryPath = "Cylarel.ShapeFileEditor.Resources.Libraries/ShapeEditor.xml";
    internal const string CommonLibraryPath = "Cylarel.ShapeFileEditor.Resources.Libraries/Common.xml";
    internal const string LicenseFileName = "ShapeFileEditor.lic";
    /// <summary>
    /// Extensions keep their leading dot, the form Path.GetExtension returns.
    /// </summary>
    internal const string ShapeFileExtension = ".shp";
    internal const string KmlFileExtension = ".kml";
    /// <summary>
    /// Dialog filters alternate a description with its pattern, separated by bars.
    /// ShapeSourceOpenFileFilters and MultiShapeFileFilter are identical. Since FilterIndex counts
    /// from 1, index 1 selects the shapefile entry and index 2 the KML entry.
    /// </summary>
    internal const string ProjectFileFilter = "Map shape projects (*.xml)|*.xml";
    internal const string ShapeSourceOpenFileFilters = "ESRI shapefiles (*.shp)|*.shp|KML files (*.kml)|*.kml";
    internal const string SingleShapeFileFilter = "ESRI shapefiles (*.shp)|*.shp";
    internal const string MultiShapeFileFilter = "ESRI shapefiles (*.shp)|*.shp|KML files (*.kml)|*.kml";

    // Logging and culture.
    internal const string CommonLoggerCategory = "ShapeFileEditor";
    /// <summary>
    /// Both cultures are the same name, so UI texts and number or date formatting follow one
    /// culture.
    /// </summary>
    internal const string LocalizationCurrentCulture = "en-US";
    internal const string LocalizationCurrentUICulture = "en-US";

    // Editions, as the edition attributes name them: "EE" is disallowed the features the others have. The attributes also
    // allow features in "PE", but which of the Personal and Professional editions that is the code doesn't say: their
    // names are not in the repository.
    internal static readonly string SecondEditionName;
    internal static readonly string PersonalEdition;
    /// <summary>
    /// The descriptions pair with the names by position: FirstEditionName EE goes with Standard
    /// Edition, and StandardEdition holds the same EE.
    /// </summary>
    internal const string FirstEditionName = "EE";
    internal const string FirstEditionDescription = "Standard Edition";
    internal const string SecondEditionDescription = "Personal Edition";
    internal static readonly string ThirdEditionName;
    internal const string ThirdEditionDescription = "Professional Edition";
    internal const string StandardEdition = "EE";
    internal static readonly string ProfessionalEdition;
    internal static readonly string KmlExportEdition;

    // Keys of the errors reported through HandleLoadError, and texts.
    internal const string ReadErrorKey = "ReadError";
    /// <summary>
    /// The values up to ActivationErrorMessage and ValidationErrorMessage are short identifiers.
    /// From UnsupportedEditionError on, the values are full sentences or plain names that can be
    /// shown as they are.
    /// </summary>
    internal const string LoadErrorKey = "LoadError";
    internal const string LoadLibrariesErrorTitle = "LoadLibrariesError";
    internal const string SaveLibrariesErrorTitle = "SaveLibrariesError";
    internal const string ActivationErrorMessage = "ActivationError";
    internal const string ValidationErrorMessage = "ValidationError";
    internal const string UnsupportedEditionError = "Export is not available in this edition.";
    internal const string KmlExportNotAllowedError = "KML export is not available in this edition.";
    internal const string AccountSuspendedMessage = "The account is suspended.";
    internal const string PrintDocumentTitle = "Map";
    internal const string MenuItemsText = "New shape";
    /// <summary>
    /// These are composite format strings. Formatting NewFormat with 3 gives "Library 3".
    /// Formatting without an argument throws FormatException.
    /// </summary>
    internal const string NewFormat = "Library {0}";
    internal const string NewLayerName = "Layer {0}";
    internal const string MarkerEditorPolygonName = "MarkerEditorPolygon";
    /// <summary>
    /// Parsed as a WPF DoubleCollection, this gives dashes and gaps of 2 each. They are measured in
    /// multiples of the stroke thickness, so at thickness 3 each dash is 6 units long.
    /// </summary>
    internal const string RouteLineDashArray = "2 2";
    /// <summary>
    /// The names are alike but the values differ: ShapeElem is data, while ShapeElement is shape.
    /// </summary>
    internal const string ShapeElem = "data";
    internal const string ShapeElement = "shape";

    // Members of the edge detector of the encrypted recognition assembly: its own names are not in the
    // repository; the object members it forwards keep theirs.
    internal static readonly string EdgesFromImageSourceMember;
    internal static readonly string EdgesFromBitmapMember;
    internal static readonly string EdgesImageMember;
    internal static readonly string EdgesBitmapMember;
    internal static readonly string RegionToPointsMember;
    /// <summary>
    /// These three match System.Object's own member names, so every type has members with these
    /// names.
    /// </summary>
    internal const string ToStringMember = "ToString";
    internal const string EqualsMember = "Equals";
    internal const string GetHashCodeMember = "GetHashCode";

    // Extended data: keys with this text are hidden, the binding path of a value, and property names raised by the library views.
    internal const string Text48 = "_";
    /// <summary>
    /// A binding path with an indexer. Formatting it with Name gives
    /// ExtendedData.PropertySet[Name], which binds to the entry under that key.
    /// </summary>
    internal const string Text49 = "ExtendedData.PropertySet[{0}]";
    internal const string Text50 = "Libraries";
    internal const string Text56 = "Data";
    internal const string Text57 = "EditAfterDrop";
    internal const string Text58 = "Header";
    internal const string Text59 = "ImageSource";

    // The property descriptor file (Resources/PropertyDescriptors.xml): one root element holds the types, the extended types and the nested properties.
    internal const string Types = "descriptors";
    /// <summary>
    /// All three hold descriptors, so a lookup under any of them finds the same single root
    /// element.
    /// </summary>
    internal const string ExtendedTypes = "descriptors";
    internal const string NestedProperties = "descriptors";
    /// <summary>
    /// Values repeat across element and attribute names: Type and TypeAttribute are both type, and
    /// ExtendedTypeAttribute and NameAttribute are both name. Changing one of a pair does not
    /// change the other.
    /// </summary>
    internal const string Type = "type";
    internal const string ExtendedType = "extendedType";
    internal const string NestedPropertiesType = "nestedType";
    internal const string TypeAttribute = "type";
    internal const string ExtendedTypeAttribute = "name";
    internal const string IsDerivedAttribute = "isDerived";
    internal const string DerivedFromAttribute = "derivedFrom";
    internal const string ForElement = "for";
    internal const string ElementTypeAttribute = "elementType";
    internal const string PropertyDefinitionElement = "property";
    internal const string SourcePropertyAttribute = "source";
    internal const string NameAttribute = "name";
    internal const string DisplayNameAttribute = "displayName";
    internal const string DescriptionAttribute = "description";
    internal const string IsReadOnlyAttribute = "isReadOnly";
    internal const string EditorTemplateAttribute = "editorTemplate";
    internal const string HasNestedPropertiesAttribute = "hasNestedProperties";
    internal const string BooleanEditorType = "Boolean";
    internal const string CustomEditorType = "Custom";
    internal const string PlainValueEditorType = "PlainValue";
    /// <summary>
    /// Here too the value, LineStyle, is what matters, not the member name.
    /// </summary>
    internal const string SimpleLineStyleEditorType = "LineStyle";
    internal const string LayerInfoCommandsEditorType = "LayerInfoCommands";
    internal const string FormattedValueEditorType = "FormattedValue";
    internal const string ColorBrushEditorType = "ColorBrush";
    internal const string FontFormatEditorType = "FontFormat";
    internal const string DoubleWithMinusEditorType = "DoubleWithMinus";
    internal const string ShowUnitInLabelEditorType = "ShowUnitInLabel";
    internal const string EnumValueColorEditorType = "EnumValueColor";
    internal const string SharedEditorType = "Shared";
    /// <summary>
    /// These are short type names. ApplicationStrings holds full names such as System.String, so
    /// the two sets can't be compared with each other directly. LineStyleTypeName is
    /// DoubleCollection, the same type that RouteLineDashArray parses into.
    /// </summary>
    internal const string NumericTypeName = "Double";
    internal const string StringTypeName = "String";
    internal const string BooleanTypeName = "Boolean";
    internal const string LineStyleTypeName = "DoubleCollection";

    // Editor templates of the property grids: each editor is a DataTemplate around one WPF (or Telerik) control bound to the property.
    internal const string Namespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    internal const string BooleanEditorElement = "DataTemplate";
    internal const string BooleanEditorContainer = "ComboBox";
    /// <summary>
    /// With SelectedValuePath set to Tag, the ComboBox's SelectedValue is the Boolean stored in the
    /// chosen item's Tag. Picking Yes therefore writes true through the binding, and No writes
    /// false.
    /// </summary>
    internal const string BooleanEditorContainerAttribute = "SelectedValuePath";
    internal const string BooleanEditorContainerAttributeValue = "Tag";
    internal const string BooleanEditorContentElement = "ComboBox.Items";
    internal const string BooleanEditorFirstContent = "<ComboBoxItem xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:sys=\"clr-namespace:System;assembly=mscorlib\" Content=\"Yes\"><ComboBoxItem.Tag><sys:Boolean>True</sys:Boolean></ComboBoxItem.Tag></ComboBoxItem>";
    internal const string BooleanEditorSecondContent = "<ComboBoxItem xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:sys=\"clr-namespace:System;assembly=mscorlib\" Content=\"No\"><ComboBoxItem.Tag><sys:Boolean>False</sys:Boolean></ComboBoxItem.Tag></ComboBoxItem>";
    /// <summary>
    /// Concatenating, in order, BooleanBindingStart, a path such as IsVisible,
    /// BooleanBindingMiddle, BindingModeTwoWayStart, a parameter x, BindingModeTwoWayEnd and
    /// BooleanBindingEnd gives a Binding element inside ComboBox.SelectedValue. That element has
    /// Path IsVisible, Mode TwoWay and ConverterParameter x. The one-way pair fits in the same
    /// place.
    /// </summary>
    internal const string BooleanBindingStart = "<ComboBox.SelectedValue xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Binding Path=\"";
    internal const string BooleanBindingMiddle = "\" ";
    internal const string BindingModeTwoWayStart = "Mode=\"TwoWay\" ConverterParameter=\"";
    internal const string BindingModeTwoWayEnd = "\"";
    internal const string BindingModeOneWayStart = "Mode=\"OneWay\" ConverterParameter=\"";
    internal const string BindingModeOneWayEnd = "\"";
    internal const string BooleanBindingEnd = " /></ComboBox.SelectedValue>";
    internal const string DoubleWithMinusElement = "DataTemplate";
    /// <summary>
    /// Start, then a path such as Width, then End gives a TextBox whose Text is bound two-way to
    /// Width. The path goes straight into the markup extension, so a comma or brace in it breaks
    /// parsing.
    /// </summary>
    internal const string PathBindingWithCorectMinusTwoWay = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string PathBindingWithCorectMinusTwoWayEnd = ", Mode=TwoWay}\" />";
    internal const string ShowUnitInLabelElement = "DataTemplate";
    internal const string PathBindingDynamicUnitsTemplateStart = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string PathBindingDynamicUnitsTemplateEnd = ", Mode=OneWay}\" />";
    internal const string CustomEditorElement = "DataTemplate";
    internal const string PathBindingOneWayStart = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string PathBindingOneWayEnd = ", Mode=OneWay}\" />";
    internal const string EnumValueColorElement = "DataTemplate";
    internal const string EnumValueColorBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string EnumValueColorBindingEnd = ", Mode=TwoWay}\" />";
    internal const string ColorPicker = "DataTemplate";
    internal const string ColorPickerSelectedColorBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    /// <summary>
    /// The selected-colour path goes between Start and Middle and the tooltip path between Middle
    /// and End. The tooltip binding names no mode, so the default mode of the ToolTip property
    /// applies.
    /// </summary>
    internal const string ColorPickerSelectedColorBindingMiddle = ", Mode=TwoWay}\" ToolTip=\"{Binding ";
    internal const string ColorPickerSelectedColorBindingEnd = "}\" />";
    internal const string SimpleLineStyleElement = "DataTemplate";
    internal const string SimpleLineStyleBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string SimpleLineStyleBindingEnd = ", Mode=TwoWay}\" />";
    /// <summary>
    /// Like the other members whose value is DataTemplate, this one names the template's root
    /// element; its value is not a command.
    /// </summary>
    internal const string CopyLayerInfoCommand = "DataTemplate";
    /// <summary>
    /// The Button runs MainCommands.AddMapShapeFillCommand with whatever text is appended as
    /// CommandParameter, and LayerInfoCommandBindingEnd closes the element. The clr-namespace must
    /// name the assembly that actually contains MainCommands, otherwise the x:Static lookup fails
    /// when the template is parsed.
    /// </summary>
    internal const string LayerInfoCommandBindingStart = "<Button xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" xmlns:local=\"clr-namespace:Cylarel.ShapeFileEditor;assembly=Cylarel.ShapeFileEditor\" Content=\"Add\" Command=\"{x:Static local:MainCommands.AddMapShapeFillCommand}\" CommandParameter=\"";
    internal const string LayerInfoCommandBindingEnd = "\" />";
    internal const string PlainValueElement = "DataTemplate";
    internal const string PlainValueBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string PlainValueBindingEnd = ", Mode=TwoWay}\" />";
    internal const string FormattedValueElement = "DataTemplate";
    internal const string FormattedValueBindingStart = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    /// <summary>
    /// StringFormat N6 shows six decimals with group separators: 12345.6789 appears as
    /// 12,345.678900 in en-US. The binding is one-way, so the value is display-only.
    /// </summary>
    internal const string FormattedValueBindingEnd = ", Mode=OneWay, StringFormat=N6}\" />";
    internal const string FontFormatElement = "DataTemplate";
    /// <summary>
    /// This is a binding without a path, so the TextBlock shows the whole data item and nothing is
    /// appended to this fragment.
    /// </summary>
    internal const string FontFormatContent = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding}\" />";
    internal const string NumericTemplateElement = "DataTemplate";
    internal const string NumericTemplateContainer = "Grid";
    internal const string NumericTemplateContainerAttribute = "Margin";
    internal const string NumericTemplateContainerAttributeValue = "0";
    internal const string NumericTemplateContentElement = "Grid.ToolTip";
    /// <summary>
    /// The numeric editor sits in a Grid with Margin 0 whose tooltip reads Number.
    /// </summary>
    internal const string NumericTemplateContent = "<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"Number\" />";
    /// <summary>
    /// Start, the minimum, Range, the maximum, BindingPath, the path and End, in that order. With
    /// 0, 100 and Opacity they give an up-down control from 0 to 100 whose Value is bound two-way
    /// to Opacity. The numbers are written as text, so a decimal comma would not parse as a number.
    /// </summary>
    internal const string NumericTemplateBindingStart = "<RadNumericUpDown xmlns=\"http://schemas.telerik.com/2008/xaml/presentation\" Minimum=\"";
    internal const string NumericTemplateBindingRange = "\" Maximum=\"";
    internal const string NumericTemplateBindingPath = "\" Value=\"{Binding ";
    internal const string NumericTemplateBindingEnd = ", Mode=TwoWay}\" />";
    internal const string StringTemplateElement = "DataTemplate";
    internal const string StringTemplateBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string StringTemplateBindingEnd = ", Mode=TwoWay}\" />";
    internal const string BooleanTemplateElement = "DataTemplate";
    /// <summary>
    /// The plain Boolean template uses a CheckBox bound two-way. This differs from the Boolean
    /// editor above, which offers Yes and No in a ComboBox.
    /// </summary>
    internal const string BooleanTemplateBindingStart = "<CheckBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" IsChecked=\"{Binding ";
    internal const string BooleanTemplateBindingEnd = ", Mode=TwoWay}\" />";
    internal const string LineStyleTemplateElement = "DataTemplate";
    internal const string LineStyleTemplateBindingStart = "<TextBox xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Text=\"{Binding ";
    internal const string LineStyleTemplateBindingEnd = ", Mode=TwoWay}\" />";

    // Licence data of the licence engine, absent with it: the public licence key and its parameters; not in the repository.
    internal static readonly string LicenseKey;
    internal static readonly string LicenseParameters;

    // Terms of the online licence validation, which the validation service defines; not in the repository.
    internal static readonly string ValidationExpirationRule;
    internal static readonly string ValidationExpirationValue;

    // Scrambled: names of the Messages resources; not in the repository.
    internal static readonly string qn;
    internal static readonly string qo;
    internal static readonly string qp;
    internal static readonly string qq;
    internal static readonly string qr;
    internal static readonly string qs;
    internal static readonly string qt;
    internal static readonly string qu;
    internal static readonly string qv;
    internal static readonly string qw;
    internal static readonly string qx;
    internal static readonly string qy;
    internal static readonly string qz;
    internal static readonly string ra;
    internal static readonly string rb;
    internal static readonly string rc;
    internal static readonly string rd;
    internal static readonly string re;
    internal static readonly string rf;
    internal static readonly string rg;
    internal static readonly string rh;
    internal static readonly string ri;
    internal static readonly string rj;
    internal static readonly string rk;

    // Scrambled: the export settings type of the encrypted assembly and its members (MapControlProxy); not in the repository.
    internal static readonly string yu;
    internal static readonly string yv;
    internal static readonly string yw;
    internal static readonly string yx;
    internal static readonly string yy;
    internal static readonly string yz;
    internal static readonly string za;
    internal static readonly string zb;
    internal static readonly string zc;
    internal static readonly string zd;
    internal static readonly string ze;

    // Scrambled: the export utilities type and its storage type enumeration (ShapeExporter); not in the repository.
    internal static readonly string zf;
    internal static readonly string zj;

    // Scrambled: the activation service address MainWindow hands to AwsHelper (MainWindow.StartupTitle); not in the repository.
    internal static readonly string hh;
}
