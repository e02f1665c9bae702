// Stand-in for Telerik's drag-and-drop manager: it passes WPF drag and drop events to the handlers
// registered on an element, and starts a WPF drag when the mouse moves with the left button down.
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.DragDrop
{
    public class DragVisual : ContentControl
    {
    }

    public class DragInitializeEventArgs : RoutedEventArgs
    {
        internal DragInitializeEventArgs(object originalSource, Point relativeStartPoint)
            : base(null, originalSource)
        {
            RelativeStartPoint = relativeStartPoint;
        }

        public Point RelativeStartPoint { get; private set; }

        public object Data { get; set; }

        public object DragVisual { get; set; }

        public Point DragVisualOffset { get; set; }

        public DragDropEffects AllowedEffects { get; set; }
    }

    public class DragEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.DragEventArgs args;

        internal DragEventArgs(System.Windows.DragEventArgs args)
            : base(null, args.OriginalSource)
        {
            this.args = args;
        }

        public object Data
        {
            get { return args.Data; }
        }

        public DragDropEffects Effects
        {
            get { return args.Effects; }
            set { args.Effects = value; }
        }

        public Point GetPosition(IInputElement relativeTo)
        {
            return args.GetPosition(relativeTo);
        }
    }

    public class GiveFeedbackEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.GiveFeedbackEventArgs args;

        internal GiveFeedbackEventArgs(System.Windows.GiveFeedbackEventArgs args)
        {
            this.args = args;
        }

        public void SetCursor(Cursor cursor)
        {
            args.UseDefaultCursors = false;
            Mouse.SetCursor(cursor);
        }
    }

    public static class DragDropPayloadManager
    {
        public static DataObject GeneratePayload(object dataConverter)
        {
            // dataConverter is ignored in this stub and the payload is an empty DataObject, unlike
            // Telerik's, which asks the converter for the formats it lacks.
            return new DataObject();
        }

        public static object GetDataFromObject(object data, string format)
        {
            var dataObject = data as IDataObject;
            return dataObject != null && dataObject.GetDataPresent(format) ? dataObject.GetData(format) : null;
        }
    }

    public static class DragDropManager
    {
        private static readonly ConditionalWeakTable<UIElement, Handlers> table = new ConditionalWeakTable<UIElement, Handlers>();

        public static void AddDragInitializeHandler(DependencyObject element, EventHandler<DragInitializeEventArgs> handler)
        {
            Get(element).DragInitialize += handler;
        }

        public static void RemoveDragInitializeHandler(DependencyObject element, EventHandler<DragInitializeEventArgs> handler)
        {
            Get(element).DragInitialize -= handler;
        }

        public static void AddGiveFeedbackHandler(DependencyObject element, EventHandler<GiveFeedbackEventArgs> handler)
        {
            Get(element).GiveFeedback += handler;
        }

        public static void RemoveGiveFeedbackHandler(DependencyObject element, EventHandler<GiveFeedbackEventArgs> handler)
        {
            Get(element).GiveFeedback -= handler;
        }

        public static void AddDragOverHandler(DependencyObject element, EventHandler<DragEventArgs> handler)
        {
            Get(element).DragOver += handler;
        }

        public static void RemoveDragOverHandler(DependencyObject element, EventHandler<DragEventArgs> handler)
        {
            Get(element).DragOver -= handler;
        }

        public static void AddDropHandler(DependencyObject element, EventHandler<DragEventArgs> handler)
        {
            Get(element).Drop += handler;
        }

        public static void RemoveDropHandler(DependencyObject element, EventHandler<DragEventArgs> handler)
        {
            Get(element).Drop -= handler;
        }

        private static Handlers Get(DependencyObject element)
        {
            var uiElement = (UIElement)element;
            return table.GetValue(uiElement, key => new Handlers(key));
        }

        private sealed class Handlers
        {
            private readonly UIElement element;
            private Point? pressedAt;

            public Handlers(UIElement element)
            {
                this.element = element;
                // Registering any handler here makes the element both a drop target and a drag
                // source, whereas Telerik's manager starts drags only from elements where
                // DragDropManager.AllowDrag is set.
                element.AllowDrop = true;
                element.PreviewMouseLeftButtonDown += (sender, e) => pressedAt = e.GetPosition(element);
                element.PreviewMouseLeftButtonUp += (sender, e) => pressedAt = null;
                element.PreviewMouseMove += OnMouseMove;
                element.GiveFeedback += (sender, e) => Raise(GiveFeedback, sender, new GiveFeedbackEventArgs(e), e);
                element.DragOver += (sender, e) => Raise(DragOver, sender, new DragEventArgs(e), e);
                element.Drop += (sender, e) => Raise(Drop, sender, new DragEventArgs(e), e);
            }

            public event EventHandler<DragInitializeEventArgs> DragInitialize;

            public event EventHandler<GiveFeedbackEventArgs> GiveFeedback;

            public event EventHandler<DragEventArgs> DragOver;

            public event EventHandler<DragEventArgs> Drop;

            private static void Raise<T>(EventHandler<T> handler, object sender, T args, RoutedEventArgs original) where T : RoutedEventArgs
            {
                if (handler != null)
                {
                    handler(sender, args);
                    original.Handled |= args.Handled;
                }
            }

            private void OnMouseMove(object sender, MouseEventArgs e)
            {
                if (pressedAt == null || DragInitialize == null || e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                Vector moved = e.GetPosition(element) - pressedAt.Value;
                if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                {
                    return;
                }

                var args = new DragInitializeEventArgs(e.OriginalSource, pressedAt.Value);
                pressedAt = null;
                DragInitialize(sender, args);
                if (args.Data != null)
                {
                    // DragVisual and DragVisualOffset are not used, so no drag visual follows the
                    // cursor as it does with Telerik's manager; only the standard WPF drag runs,
                    // and it blocks until the drop ends.
                    System.Windows.DragDrop.DoDragDrop(element, args.Data, args.AllowedEffects);
                }
            }
        }
    }
}
