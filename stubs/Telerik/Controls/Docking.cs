// Stand-in for Telerik's docking controls: a docking host, split containers, pane groups and
// panes as plain WPF containers; panes can be hidden or pinned, nothing floats or docks.
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    [System.Windows.Markup.ContentProperty("Items")]
    public class RadDocking : ContentControl
    {
        public static readonly DependencyProperty FloatingSizeProperty =
            DependencyProperty.RegisterAttached("FloatingSize", typeof(Size), typeof(RadDocking), new PropertyMetadata(new Size(300, 400)));

        public static Size GetFloatingSize(DependencyObject element)
        {
            return (Size)element.GetValue(FloatingSizeProperty);
        }

        // Members the License Manager (011) uses: split containers as items, a document host.
        public static readonly DependencyProperty UseDocumentBehaviourProperty =
            DependencyProperty.RegisterAttached("UseDocumentBehaviour", typeof(bool), typeof(RadDocking), new PropertyMetadata(false));

        private readonly System.Collections.ObjectModel.ObservableCollection<object> items = new System.Collections.ObjectModel.ObservableCollection<object>();
        private object documentHost;

        public RadDocking()
        {
            items.CollectionChanged += (sender, e) => Arrange();
        }

        public System.Collections.ObjectModel.ObservableCollection<object> Items
        {
            get { return items; }
        }

        public bool HasDocumentHost { get; set; }

        public object DocumentHost
        {
            get { return documentHost; }
            set
            {
                documentHost = value;
                Arrange();
            }
        }

        public static bool GetUseDocumentBehaviour(DependencyObject element)
        {
            return (bool)element.GetValue(UseDocumentBehaviourProperty);
        }

        public static void SetUseDocumentBehaviour(DependencyObject element, bool value)
        {
            element.SetValue(UseDocumentBehaviourProperty, value);
        }

        /// <summary>Lays the split containers out side by side, the document host filling the rest.</summary>
        private void Arrange()
        {
            // Every item docks to the left in item order, which is DockPanel's default, whatever a
            // split container's InitialPosition says, and the last child (the document host, when
            // set) fills the rest; Telerik's docking places containers by InitialPosition.
            var panel = new DockPanel();
            foreach (object item in items)
            {
                var element = item as UIElement;
                if (element != null)
                {
                    (LogicalTreeHelper.GetParent(element) as Panel)?.Children.Remove(element);
                    panel.Children.Add(element);
                }
            }

            var host = documentHost as UIElement;
            if (host != null)
            {
                (LogicalTreeHelper.GetParent(host) as Panel)?.Children.Remove(host);
                panel.Children.Add(host);
            }

            Content = panel;
        }

        /// <summary>Writes which panes (by name) are hidden and pinned.</summary>
        public void SaveLayout(System.IO.Stream destination)
        {
            // Only each pane's Name, IsHidden and IsPinned go into the layout, not the positions,
            // sizes or groups of Telerik's saved layouts; LoadLayout restores just these two flags
            // and leaves unchanged any pane missing from the saved layout.
            var root = new System.Xml.Linq.XElement("RadDocking");
            foreach (RadPane pane in Panes)
            {
                root.Add(new System.Xml.Linq.XElement("RadPane", new System.Xml.Linq.XAttribute("Name", pane.Name),
                    new System.Xml.Linq.XAttribute("IsHidden", pane.IsHidden), new System.Xml.Linq.XAttribute("IsPinned", pane.IsPinned)));
            }

            root.Save(destination);
        }

        /// <summary>Gives the named panes the hidden and pinned states a saved layout holds.</summary>
        public void LoadLayout(System.IO.Stream source)
        {
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(source);
            foreach (RadPane pane in Panes)
            {
                foreach (System.Xml.Linq.XElement saved in root.Elements("RadPane"))
                {
                    if ((string)saved.Attribute("Name") == pane.Name)
                    {
                        pane.IsHidden = (bool)saved.Attribute("IsHidden");
                        pane.IsPinned = (bool)saved.Attribute("IsPinned");
                    }
                }
            }
        }

        private System.Collections.Generic.IEnumerable<RadPane> Panes
        {
            get
            {
                var found = new System.Collections.Generic.List<RadPane>();
                var pending = new System.Collections.Generic.Stack<object>(items);
                while (pending.Count > 0)
                {
                    object item = pending.Pop();
                    if (item is RadPane)
                    {
                        found.Add((RadPane)item);
                    }

                    if (item is ItemsControl)
                    {
                        foreach (object child in ((ItemsControl)item).Items)
                        {
                            pending.Push(child);
                        }
                    }
                }

                return found;
            }
        }
    }

    public class RadSplitContainer : ItemsControl
    {
        public Orientation Orientation { get; set; }

        public DockState InitialPosition { get; set; }
    }

    public class RadPaneGroup : TabControl
    {
    }

    public class RadPane : HeaderedContentControl
    {
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane), new PropertyMetadata(false, OnIsHiddenChanged));

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        /// <summary>A pinned pane stays open; an unpinned one is shown only on demand.</summary>
        public bool IsPinned { get; set; }

        public bool CanFloat { get; set; }

        /// <summary>
        /// Hiding only collapses the pane in place; IsPinned, CanFloat and CanUserClose are stored
        /// but do nothing here, whereas Telerik's pane auto-hides when unpinned and can be floated
        /// or closed by the user.
        /// </summary>
        private static void OnIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadPane)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
        }

        public bool CanUserClose { get; set; }
    }

    public class RadDocumentPane : RadPane
    {
        public string Title { get; set; }

        public bool CanMaximize { get; set; }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    /// <summary>The window that holds a floating pane.</summary>
    public class ToolWindow : Window
    {
    }

    public static class DockingLogicalTreeHelper
    {
        public static ToolWindow GetParentToolWindow(DependencyObject element)
        {
            return element.ParentOfType<ToolWindow>() ?? Window.GetWindow(element) as ToolWindow;
        }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom,
        FloatingDockable,
        FloatingOnly
    }
}
