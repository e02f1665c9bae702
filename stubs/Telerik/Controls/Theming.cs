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
    }
}
