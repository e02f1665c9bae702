// Stand-in for Telerik's docking controls: a docking host, split containers, pane groups and
// panes as plain WPF containers; panes can be hidden or pinned, nothing floats or docks.
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    public class RadDocking : ContentControl
    {
        public static readonly DependencyProperty FloatingSizeProperty =
            DependencyProperty.RegisterAttached("FloatingSize", typeof(Size), typeof(RadDocking), new PropertyMetadata(new Size(300, 400)));

        public static Size GetFloatingSize(DependencyObject element)
        {
            return (Size)element.GetValue(FloatingSizeProperty);
        }

        public static void SetFloatingSize(DependencyObject element, Size value)
        {
            element.SetValue(FloatingSizeProperty, value);
        }
    }

    public class RadSplitContainer : ItemsControl
    {
        public Orientation Orientation { get; set; }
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

        private static void OnIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadPane)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    public class RadDocumentPane : RadPane
    {
        public string Title { get; set; }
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
