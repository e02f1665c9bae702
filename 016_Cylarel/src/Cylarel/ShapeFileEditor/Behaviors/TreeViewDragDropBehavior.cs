/*
 * Lets a RadTreeView start drags through an IsEnabled attached property. Turning it on or off
 * fetches that tree view's behavior from a weak table, creating it on first use. It then adds or
 * removes two DragDropManager handlers on the tree view. When a drag starts, the handler picks the
 * dragged item and builds a payload holding it, a DropIndicationDetails and a DragVisual whose
 * template is built from XAML text at run time. During the drag the feedback handler keeps the
 * cursor an arrow.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;

namespace Cylarel.ShapeFileEditor.Behaviors
{
    public class TreeViewDragDropBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled",
                                                                                                                typeof(bool),
                                                                                                                typeof(TreeViewDragDropBehavior),
                                                                                                                new PropertyMetadata(
                                                                                                                    OnIsEnabledPropertyChanged));

        /// <summary>
        /// One behavior per tree view, kept in a static weak table; an entry goes away once its
        /// tree view is no longer referenced elsewhere.
        /// </summary>
        private static readonly ConditionalWeakTable<RadTreeView, TreeViewDragDropBehavior> _behaviors = new ConditionalWeakTable<RadTreeView, TreeViewDragDropBehavior>();
        private RadTreeView _associatedObject;
        /// <summary>
        /// Row height used by GetDropPosition to split an item into thirds; reset to 24 on every
        /// Attach.
        /// </summary>
        private double _treeViewItemHeight;

        public RadTreeView AssociatedObject
        {
            get
            {
                return this._associatedObject;
            }
            set
            {
                this._associatedObject = value;
            }
        }
        
        public double TreeViewItemHeight
        {
            get
            {
                return this._treeViewItemHeight;
            }
            set
            {
                this._treeViewItemHeight = value;
            }
        }

        /// <summary>
        /// The metadata gives no default, so a tree view never set reads false.
        /// </summary>
        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            // A null or non-RadTreeView object reaches the table lookup as a null key, which
            // throws.
            var treeView = GetBehavior(obj as RadTreeView);
            treeView.AssociatedObject = obj as RadTreeView;

            if (value)
            {
                treeView.Attach();
            }
            else
            {
                treeView.Detach();
            }

            // When the value differs, SetValue raises OnIsEnabledPropertyChanged, which calls back
            // into this method. The second pass sets the same value, which raises no further
            // change, so the loop stops.
            obj.SetValue(IsEnabledProperty, value);
        }

        public static void OnIsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SetIsEnabled(d, (bool)e.NewValue);
        }


        public TreeViewDragDropBehavior()
        {
        }

        private static TreeViewDragDropBehavior GetBehavior(RadTreeView treeView)
        {
            // The factory runs only on the first request for a tree view; later requests return
            // the same instance.
            return _behaviors.GetValue(treeView, key => new TreeViewDragDropBehavior { AssociatedObject = key });
        }

        private void Attach()
        {
            this.TreeViewItemHeight = 24;
            // Handlers are registered on the tree view itself, so drags beginning on any of its
            // items reach OnDragInitialize.
            DragDropManager.AddDragInitializeHandler(this.AssociatedObject, this.OnDragInitialize);
            DragDropManager.AddGiveFeedbackHandler(this.AssociatedObject, this.OnGiveFeedback);
        }

        private void Detach()
        {
            DragDropManager.RemoveGiveFeedbackHandler(this.AssociatedObject, this.OnGiveFeedback);
            DragDropManager.RemoveDragInitializeHandler(this.AssociatedObject, this.OnDragInitialize);
        }

        private DataTemplate CreateDefaultDragVisualTemplate()
        {
            // A new DataTemplate is built for each drag. The root element is in
            // PropertyGridBuilder's XML namespace and holds the parsed fragment, which
            // LoadTemplate turns into a template.
            var dataTemplate = new XElement(PropertyGridBuilder.XmlNamespace + XamlParserConstant.DataTemplate);
            var textBlock = XElement.Parse(XamlParserConstant.PortionOfXmlFile);
            dataTemplate.Add(textBlock);
            return PropertyGridBuilder.LoadTemplate(dataTemplate);
        }

        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            // Takes the element the drag began on if it is a tree item, otherwise its nearest
            // RadTreeViewItem ancestor.
            var targetItem = e.OriginalSource as RadTreeViewItem ?? (e.OriginalSource as FrameworkElement).ParentOfType<RadTreeViewItem>();
            // With no item under the pointer, the tree's selected item is dragged instead.
            var dragedObject = targetItem == null ? (sender as RadTreeView).SelectedItem : targetItem.Item;
            var payload = DragDropPayloadManager.GeneratePayload(null);
            var dropIndicationDetails = new DropIndicationDetails();
            dropIndicationDetails.CurrentDraggedItem = dragedObject;
            var draggingVisual = new DragVisual()
            {
                Content = dropIndicationDetails,
                ContentTemplate = this.CreateDefaultDragVisualTemplate()
            }; 
            // The same DropIndicationDetails instance is both the visual's Content and a payload
            // entry, so a reader of the payload gets the object the visual displays.
            payload.SetData(XamlParserConstant.CurrentDraggedItemKey, dragedObject);
            payload.SetData(XamlParserConstant.DropIndicationDetailsKey, dropIndicationDetails);
            payload.SetData(XamlParserConstant.DefaultVisual, draggingVisual);

            e.DragVisual = draggingVisual;
            e.DragVisualOffset = e.RelativeStartPoint;
            e.Data = payload;
            // All effects are allowed here; any narrowing is left to whoever handles the drop.
            e.AllowedEffects = DragDropEffects.All;
        }

        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.SetCursor(Cursors.Arrow);
            // Marked handled so the arrow set here is not replaced by the default feedback cursor.
            e.Handled = true;
        }

        private DropPosition GetDropPosition(RadTreeViewItem targetTreeViewItem, Point moueseLocation)
        {
            // With the height of 24: Y above 18 gives After, Y below 6 gives Before, and 6 through
            // 18 gives Inside.
            if (moueseLocation.Y > this.TreeViewItemHeight * 3 / 4)
                return DropPosition.After;

            if (moueseLocation.Y < (this.TreeViewItemHeight / 4))
                return DropPosition.Before;

            return DropPosition.Inside;
        }
    }
}
