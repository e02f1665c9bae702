namespace Cylarel.MapShapeData.Load
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;

    /// <summary>
    /// A project: its layers, the map view and the errors met while reading it. A change of the
    /// view, of the layer list or of a layer marks the project changed, except while IsDirty is set
    /// (the project is being read).
    /// </summary>
    public class ProjectInfo : ViewModelBase
    {
        private readonly ObservableCollection<LayerInfo> _Layers;
        private readonly ObservableCollection<Exception> _Errors;
        private LayerInfo _ActiveLayer;
        private BackgroundImage _BackgroundImage;
        private Location _Center;
        private int _ZoomLevel;
        private MapProviderBase _Provider;
        private Collection<double> _HorizontalMarkers;
        private Collection<double> _VerticalMarkers;
        private Uri _Uri;
        private bool _IsDirty;
        private bool _HasChanges;

        public ProjectInfo()
        {
            this._Layers = new ObservableCollection<LayerInfo>();
            this._Layers.CollectionChanged += this.Layers_CollectionChanged;
            this._Errors = new ObservableCollection<Exception>();
            this._HorizontalMarkers = new Collection<double>();
            this._VerticalMarkers = new Collection<double>();
        }

        public ObservableCollection<LayerInfo> Layers
        {
            get
            {
                return this._Layers;
            }
        }

        public ObservableCollection<Exception> Errors
        {
            get
            {
                return this._Errors;
            }
        }

        /// <summary>
        /// The layer new shapes go to; setting it makes that layer the only active one.
        /// </summary>
        public LayerInfo ActiveLayer
        {
            get
            {
                return this._ActiveLayer;
            }
            set
            {
                this._ActiveLayer = value;
                foreach (var layer in this._Layers)
                {
                    layer.IsActive = layer == value;
                }
                this.OnChanged("ActiveLayer");
            }
        }

        public BackgroundImage BackgroundImage
        {
            get
            {
                return this._BackgroundImage;
            }
            set
            {
                this._BackgroundImage = value;
                this.OnChanged("BackgroundImage");
            }
        }

        public Location Center
        {
            get
            {
                return this._Center;
            }
            set
            {
                this._Center = value;
                this.OnChanged("Center");
            }
        }

        public int ZoomLevel
        {
            get
            {
                return this._ZoomLevel;
            }
            set
            {
                this._ZoomLevel = value;
                this.OnChanged("ZoomLevel");
            }
        }

        public MapProviderBase Provider
        {
            get
            {
                return this._Provider;
            }
            set
            {
                this._Provider = value;
                this.OnChanged("Provider");
            }
        }

        public Collection<double> HorizontalMarkers
        {
            get
            {
                return this._HorizontalMarkers;
            }
            set
            {
                this._HorizontalMarkers = value;
                this.OnChanged("HorizontalMarkers");
            }
        }

        public Collection<double> VerticalMarkers
        {
            get
            {
                return this._VerticalMarkers;
            }
            set
            {
                this._VerticalMarkers = value;
                this.OnChanged("VerticalMarkers");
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

        public bool IsDirty
        {
            get
            {
                return this._IsDirty;
            }
            set
            {
                this._IsDirty = value;
                this.OnPropertyChanged("IsDirty");
            }
        }

        public bool HasChanges
        {
            get
            {
                return this._HasChanges;
            }
            set
            {
                this._HasChanges = value;
                this.OnPropertyChanged("HasChanges");
            }
        }

        private void OnChanged(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
            if (!this.IsDirty)
            {
                this.HasChanges = true;
            }
        }

        private void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HasChanges" && ((LayerInfo)sender).HasChanges && !this.IsDirty)
            {
                this.HasChanges = true;
            }
        }

        private void Layers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (LayerInfo layer in e.OldItems)
                {
                    layer.PropertyChanged -= this.Layer_PropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (LayerInfo layer in e.NewItems)
                {
                    layer.PropertyChanged += this.Layer_PropertyChanged;
                }
            }

            this.OnChanged("Layers");
        }
    }
}
