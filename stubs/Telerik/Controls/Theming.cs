// Stand-in for Telerik's theming (StyleManager and the Windows 7 theme): the theme is kept and
// changes nothing, the controls keep their WPF look.
namespace Telerik.Windows.Controls
{
    public class Theme
    {
    }

    public class Windows7Theme : Theme
    {
    }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }

        /// <summary>The theme of one element (kept, the element keeps its WPF look).</summary>
        public static readonly System.Windows.DependencyProperty ThemeProperty =
            System.Windows.DependencyProperty.RegisterAttached("Theme", typeof(Theme), typeof(StyleManager), new System.Windows.PropertyMetadata(null));

        public static void SetTheme(System.Windows.DependencyObject element, Theme value)
        {
            element.SetValue(ThemeProperty, value);
        }
    }

    /// <summary>Finds a theme by its name.</summary>
    public static class ThemeManager
    {
        public static Theme FromName(string themeName)
        {
            return themeName == "Windows7" ? new Windows7Theme() : new Theme();
        }
    }
}
