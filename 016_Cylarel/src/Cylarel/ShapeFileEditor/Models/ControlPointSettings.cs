/*
 * Holds the colours and dimensions for control point handles. Every setter raises PropertyChanged
 * for its property through ViewModelBase, so bound views update immediately.
 */
namespace Cylarel.ShapeFileEditor.Models
{
    using System.Windows.Media;
    using Telerik.Windows.Controls;

    public class ControlPointSettings : ViewModelBase
    {
        private Color regularColor;
        private Color selectedColor;
        private double width;
        private double height;

        public double Height
        {
            get { return this.height; }
            set
            {
                // Notifies on every assignment, even when the value is unchanged; the other three
                // setters behave the same way.
                this.height = value;
                this.OnPropertyChanged("Height");
            }
        }

        public Color RegularColor
        {
            get { return this.regularColor; }
            set
            {
                this.regularColor = value;
                this.OnPropertyChanged("RegularColor");
            }
        }

        public Color SelectedColor
        {
            get { return this.selectedColor; }
            set
            {
                this.selectedColor = value;
                this.OnPropertyChanged("SelectedColor");
            }
        }

        public double Width
        {
            get { return this.width; }
            set
            {
                this.width = value;
                this.OnPropertyChanged("Width");
            }
        }
    }
}
