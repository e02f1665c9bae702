/*
 * Defines the editor's routed commands as public static fields. The static constructor fills them
 * before any field is first read, so every place that refers to a field receives the same command
 * instance. A RoutedCommand does nothing by itself: executing it raises Executed from the target
 * element upward through the element tree until a CommandBinding for that instance handles it. If
 * no binding handles it, CanExecute reports false, and controls attached to the command are
 * disabled.
 */
using System.Windows.Input;

namespace Cylarel.ShapeFileEditor
{
    public static class MainCommands
    {
        /// <summary>
        /// The fields are declared alphabetically but created in feature groups. The two orders
        /// need not match, but each new field needs an assignment in the static constructor, or it
        /// stays null. The fields are not readonly, so a later assignment reaches only code that
        /// reads the field afterwards; bindings made earlier keep the old instance.
        /// </summary>
        public static RoutedCommand ActivateLayerCommand;

        public static RoutedCommand AddArcSegmentCommand;

        public static RoutedCommand AddBezierSegmentCommand;

        public static RoutedCommand AddFigureCommand;

        public static RoutedCommand AddItemToLibraryCommand;

        public static RoutedCommand AddLayerCommand;

        public static RoutedCommand AddLineSegmentCommand;

        public static RoutedCommand AddLocationCommand;

        public static RoutedCommand AddMapShapeFillCommand;

        public static RoutedCommand AddPolyBezierSegmentCommand;

        public static RoutedCommand AddPolyLineSegmentCommand;

        public static RoutedCommand AddPolyQuadraticBezierSegmentCommand;

        public static RoutedCommand AddQuadraticBezierSegmentCommand;

        public static RoutedCommand AddShapeLibraryCommand;

        public static RoutedCommand ArrangeItemCommand;

        public static RoutedCommand ChangeLayerVisibilityCommand;

        public static RoutedCommand ClearLayerCommand;

        public static RoutedCommand CopyExceptionInfoCommand;

        public static RoutedCommand CreateNewProject;

        public static RoutedCommand DeleteItemCommand;

        public static RoutedCommand DeleteItemFromLibraryCommand;

        public static RoutedCommand EditGeometryGroupCommand;

        public static RoutedCommand EditPropertySetCommand;

        public static RoutedCommand ExportShapesCommand;

        public static RoutedCommand HideShapeLibraryCommand;

        public static RoutedCommand ImportShapesCommand;

        public static RoutedCommand InsertLocationCommand;

        public static RoutedCommand OpenImageCommand;

        public static RoutedCommand OpenRecognitionWindowCommand;

        public static RoutedCommand OpenPrintWindowCommand;

        public static RoutedCommand OpenSettingsWindowCommand;

        public static RoutedCommand OpenShapeLibraryCommand;

        public static RoutedCommand RecognitionProcessCommand;

        public static RoutedCommand RemoveLocationCommand;

        public static RoutedCommand SaveShapeLibraryCommand;

        public static RoutedCommand ShowExtendedDataCommand;

        public static RoutedCommand ShowShapeControlsCommand;

        public static RoutedCommand SwitchControlPointsVisibilityCommand;

        public static RoutedCommand SwitchResizeRotateCommand;

        public static RoutedCommand UpdateControlPointsCommand;

        /// <summary>
        /// Each command is created without a name, owner type or input gestures. A keyboard
        /// shortcut therefore comes only from an InputBinding that refers to the command. Each
        /// instance is distinct even where two commands look related, because routing matches
        /// handlers by instance.
        /// </summary>
        static MainCommands()
        {
            CreateNewProject = new RoutedCommand();
            
            OpenSettingsWindowCommand = new RoutedCommand();
            OpenShapeLibraryCommand = new RoutedCommand();
            OpenRecognitionWindowCommand = new RoutedCommand();
            OpenPrintWindowCommand = new RoutedCommand();

            ExportShapesCommand = new RoutedCommand();

            SaveShapeLibraryCommand = new RoutedCommand();
            AddShapeLibraryCommand = new RoutedCommand();
            HideShapeLibraryCommand = new RoutedCommand();
            ImportShapesCommand = new RoutedCommand();
            
            AddLayerCommand = new RoutedCommand();
            ClearLayerCommand = new RoutedCommand();
            DeleteItemCommand = new RoutedCommand();
            ActivateLayerCommand = new RoutedCommand();
            ArrangeItemCommand = new RoutedCommand();
            ChangeLayerVisibilityCommand = new RoutedCommand();
            
            AddMapShapeFillCommand = new RoutedCommand();
            AddItemToLibraryCommand = new RoutedCommand();
            DeleteItemFromLibraryCommand = new RoutedCommand();
            
            OpenImageCommand = new RoutedCommand();
            
            EditPropertySetCommand = new RoutedCommand();
            
            AddLocationCommand = new RoutedCommand();
            InsertLocationCommand = new RoutedCommand();
            RemoveLocationCommand = new RoutedCommand();
            
            RecognitionProcessCommand = new RoutedCommand();
            
            CopyExceptionInfoCommand = new RoutedCommand();
            
            AddFigureCommand = new RoutedCommand();
            AddArcSegmentCommand = new RoutedCommand();
            AddBezierSegmentCommand = new RoutedCommand();
            AddLineSegmentCommand = new RoutedCommand();
            AddPolyBezierSegmentCommand = new RoutedCommand();
            AddPolyLineSegmentCommand = new RoutedCommand();
            AddPolyQuadraticBezierSegmentCommand = new RoutedCommand();
            AddQuadraticBezierSegmentCommand = new RoutedCommand();
            
            ShowShapeControlsCommand = new RoutedCommand();
            SwitchControlPointsVisibilityCommand = new RoutedCommand();
            SwitchResizeRotateCommand = new RoutedCommand();
            UpdateControlPointsCommand = new RoutedCommand();
            
            EditGeometryGroupCommand = new RoutedCommand();

            ShowExtendedDataCommand = new RoutedCommand();
        }
    }
}
