using System.Windows;

namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// The Shape File Editor program: it opens the main window, which loads the licence and the
    /// built-in shape libraries.
    /// </summary>
    public partial class App : Application
    {
    }
}
