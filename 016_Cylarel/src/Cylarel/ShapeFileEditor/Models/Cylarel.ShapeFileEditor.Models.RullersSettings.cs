/*
 * View-model holding the ruler display options: whether rulers and grid lines are shown, and the
 * horizontal and vertical pixel counts. Each setter stores the value and raises PropertyChanged
 * with the property's name, even when the value is unchanged, so bound views always refresh.
 */
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Models
{
    public class RullersSettings : ViewModelBase
    {
        private bool showRullers;
        private int horizontalPixels;
        private int verticalPixels;
        private bool showGridLines;

        public bool ShowRullers
        {
            get
            {
                return this.showRullers;
            }
            set
            {
                // The string passed must match the property name exactly, or bindings listening
                // for that property will not update.
                this.showRullers = value;
                this.OnPropertyChanged("ShowRullers");
            }
        }

        public int HorizontalPixels
        {
            get
            {
                return this.horizontalPixels;
            }
            set
            {
                this.horizontalPixels = value;
                this.OnPropertyChanged("HorizontalPixels");
            }
        }

        public bool ShowGridLines
        {
            get
            {
                return this.showGridLines;
            }
            set
            {
                this.showGridLines = value;
                this.OnPropertyChanged("ShowGridLines");
            }
        }

        public int VerticalPixels
        {
            get
            {
                return this.verticalPixels;
            }
            set
            {
                this.verticalPixels = value;
                this.OnPropertyChanged("VerticalPixels");
            }
        }
    }
}
