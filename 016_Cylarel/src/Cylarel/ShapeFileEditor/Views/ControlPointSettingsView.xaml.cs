/*
 * Code-behind for a control point settings view that only loads its markup; behavior lives in
 * XAML.
 */
using System.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Views
{
    /// <summary>
    ///     Interaction logic for ControlPointSettingsView.xaml
    /// </summary>
    public partial class ControlPointSettingsView : UserControl
    {
        public ControlPointSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
