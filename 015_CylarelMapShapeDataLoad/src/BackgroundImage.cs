/*
 * Describes a map background image as a source Uri plus the LocationRect it covers. Each setter
 * raises a property change notification so bound views refresh when either value is replaced.
 */
namespace Cylarel.MapShapeData.Load
{
    using Telerik.Windows.Controls.Map;
    using Telerik.Windows.Controls;
    using System;

    public class BackgroundImage : ViewModelBase
    {
        private LocationRect _BoundingBox;
        private Uri _Uri;

        public LocationRect BoundingBox
        {
            get
            {
                return this._BoundingBox;
            }
            set
            {
                this._BoundingBox = value;
                this.OnPropertyChanged("BoundingBox");
            }
        }

        public Uri Uri
        {
            get
            {
                return this._Uri;
            }
            set
            {
                this._Uri = value;
                this.OnPropertyChanged("Uri");
            }
        }
    }
}
