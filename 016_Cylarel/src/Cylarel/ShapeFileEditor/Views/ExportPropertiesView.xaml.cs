/*
 * Code-behind for a control that reads and writes two integers through numeric boxes; reading
 * throws if a box is empty, and any fractional part is cut off.
 */
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Views
{
    public partial class ExportPropertiesView : UserControl
    {
        public ExportPropertiesView()
        {
            InitializeComponent();
        }

        internal int FirstValue
        { 
            get => (int)FirstValueBox.Value.Value; 
            set => FirstValueBox.Value = value; 
        }

        internal int SecondValue 
        { 
            get => (int)SecondValueBox.Value.Value; 
            set => SecondValueBox.Value = value; 
        }
    }
}
