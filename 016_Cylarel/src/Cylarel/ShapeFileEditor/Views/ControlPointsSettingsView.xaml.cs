/*
 * Code-behind for a control points settings view that only loads its markup; behavior lives in
 * XAML.
 */
using System.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Views
{
    /// <summary>
    ///     Interaction logic for ControlPointsSettingsView.xaml
    /// </summary>
    public partial class ControlPointsSettingsView : UserControl
    {
        public ControlPointsSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
