// Stand-in for Telerik's ribbon (view, tabs, groups, buttons, drop-down buttons, combo box), tab
// control, menu and combo-box item: plain WPF controls with the members the License Manager (011)
// uses; the buttons run their commands as WPF buttons do.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadRibbonView : ItemsControl
    {
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
    }

    public class RadRibbonButton : Button
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(RadRibbonButton), new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = e.NewValue));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public System.Windows.Media.ImageSource LargeImage { get; set; }
    }

    /// <summary>A button that opens its drop-down content in a popup when clicked.</summary>
    public class RadDropDownButton : Button
    {
        private readonly System.Windows.Controls.Primitives.Popup popup = new System.Windows.Controls.Primitives.Popup { StaysOpen = false };

        public object DropDownContent
        {
            get { return popup.Child; }
            set { popup.Child = value as UIElement; }
        }

        protected override void OnClick()
        {
            popup.PlacementTarget = this;
            popup.IsOpen = true;
            base.OnClick();
        }

        public bool IsOpen
        {
            get { return popup.IsOpen; }
            set { popup.IsOpen = value; }
        }
    }

    public class RadRibbonDropDownButton : RadDropDownButton
    {
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }
    }

    public class RadRibbonComboBox : RadComboBox
    {
    }

    public class RadComboBoxItem : ComboBoxItem
    {
    }

    public class RadTabControl : TabControl
    {
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadMenu : Menu
    {
        public Orientation Orientation { get; set; }
    }
}
