/*
 * Holds the view-model state of one map layer: visibility, activity, fills, z-order, a
 * virtualization source of shape items and the ExtendedPropertySet that describes their extended
 * data. Assigning ItemsSource hooks the CollectionChanged event of that source's InternalCache.
 * Each item added to the cache then gets PropertyChanged and ExtendedPropertyChanged handlers, and
 * these set HasChanges. ExtendPropertySet merges new property definitions into the layer's set.
 * UpdatePropertySet then rebuilds the ExtendedData of each cached item against that set,
 * converting old values and returning any conversion failures. ItemsSource must be assigned before
 * UpdatePropertySet is called.
 */
namespace Cylarel.MapShapeData.Load
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;

    public class LayerInfo : ViewModelBase
    {
        private bool _IsVisible;
        private bool _IsActive;
        private bool _HasChanges;
        private MapShapeDataFill _HighlightFill;
        private MapShapeDataFill _SelectedFill;
        private MapShapeDataFill _ShapeFill;
        private MapShapeDataVirtualizationSource _ItemsSource;
        private ExtendedPropertySet _PropertySet;
        private int _ZOrder;
        private string _Name;
        private Uri _Uri;
        private bool _IsLoaded;

        /// <summary>
        /// Layers start visible. Every other flag starts false, ZOrder starts at 0 and all
        /// references are null until assigned.
        /// </summary>
        public LayerInfo()
        {
            this._IsVisible = true;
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

        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this._IsActive = value;
                this.OnPropertyChanged("IsActive");
                // ZOrder follows activity, so an active layer gets 1 and an inactive one 0. The
                // ZOrder notification is raised after the IsActive one.
                this.ZOrder = this._IsActive ? 1 : 0;
            }
        }

        public bool IsVisible
        {
            get
            {
                return this._IsVisible;
            }
            set
            {
                this._IsVisible = value;
                this.OnPropertyChanged("IsVisible");
            }
        }

        public MapShapeDataVirtualizationSource ItemsSource
        {
            get
            {
                return this._ItemsSource;
            }
            set
            {
                // The handler is moved from the old source's InternalCache to the new one before
                // notifying, so only the current source's collection changes reach this layer.
                // Assigning null just detaches.
                this.UnRegisterItemsSourceEvent();
                this._ItemsSource = value;
                this.RegisterItemsSourceEvent();
                this.OnPropertyChanged("ItemsSource");
            }
        }

        public MapShapeDataFill HighlightFill
        {
            get
            {
                return this._HighlightFill;
            }
            set
            {
                this._HighlightFill = value;
                this.OnPropertyChanged("HighlightFill");
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public ExtendedPropertySet PropertySet
        {
            get
            {
                // The set is created lazily with a single string "Name" property that defaults to
                // an empty string, so the getter never returns null, even after null has been
                // assigned.
                if (this._PropertySet == null)
                {
                    this._PropertySet = new ExtendedPropertySet();
                    this._PropertySet.RegisterProperty("Name", "Name", typeof(string), "");
                }
                return this._PropertySet;
            }
            set
            {
                this._PropertySet = value;
                this.OnPropertyChanged("PropertySet");
            }
        }

        public MapShapeDataFill SelectedFill
        {
            get
            {
                return this._SelectedFill;
            }
            set
            {
                this._SelectedFill = value;
                this.OnPropertyChanged("SelectedFill");
            }
        }

        public MapShapeDataFill ShapeFill
        {
            get
            {
                return this._ShapeFill;
            }
            set
            {
                this._ShapeFill = value;
                this.OnPropertyChanged("ShapeFill");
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
            }
        }

        public int ZOrder
        {
            get
            {
                return this._ZOrder;
            }
            set
            {
                this._ZOrder = value;
                this.OnPropertyChanged("ZOrder");
            }
        }

        internal bool IsLoaded
        {
            get
            {
                return this._IsLoaded;
            }
            set
            {
                this._IsLoaded = value;
            }
        }

        /// <summary>
        /// Adds every key of newPropertySet that the layer's set lacks. A null argument changes
        /// nothing and raises no notification.
        /// </summary>
        public void ExtendPropertySet(ExtendedPropertySet newPropertySet, bool overwrite)
        {
            if (newPropertySet != null)
            {
                foreach (string key in newPropertySet.Keys)
                {
                    var currentProperty = newPropertySet[key];
                    ExtendedProperty extendedProperty;
                    if (this.PropertySet.TryGetValue(key, out extendedProperty))
                    {
                        // An existing key is replaced only when its type differs and overwrite is
                        // true. With overwrite false, an int "Population" stays int even if the
                        // new set declares it as double. A key with the same type always keeps its
                        // existing definition.
                        if (extendedProperty.Type != currentProperty.Type && overwrite)
                        {
                            // remove the current property
                            this.PropertySet.Remove(key);
                            // replace with the new
                            this.PropertySet.Add(key, currentProperty);
                        }
                    }
                    else
                    {
                        this.PropertySet.Add(key, currentProperty);
                    }
                }

                // Just to make sure the property grid updates
                var previousValue = this.PropertySet;
                // Assigning null and then the same instance raises PropertyChanged twice, so
                // bindings re-read the set even though the reference is unchanged. The previous
                // value was read through the getter, so it is never null.
                this.PropertySet = null;
                this.PropertySet = previousValue;
            }
        }

        /// <summary>
        /// Returns all conversion exceptions from every item instead of stopping at the first one.
        /// ItemsSource must be set. Each cached item must be an ExtendedDataProvider, or the
        /// explicit foreach cast throws.
        /// </summary>
        public List<Exception> UpdatePropertySet()
        {
            var errors = new List<Exception>();
            foreach (ExtendedDataProvider dataObject in ItemsSource.InternalCache)
            {
                var newErrors = this.UpdatePropertyValues(dataObject, PropertySet);
                if (newErrors.Count > 0)
                {
                    errors.AddRange(newErrors);
                }
            }

            return errors;
        }

        private List<Exception> UpdatePropertyValues(IExtendedData dataObject, ExtendedPropertySet covertToPropertySet)
        {
            var errors = new List<Exception>();
            // Items without ExtendedData are left untouched and contribute no errors.
            if (dataObject.ExtendedData != null) // it wouldn't make sense to set a property on an ExtendedData object that doesn't exist
            {
                // Old values are copied out by the old set's keys before ExtendedData is replaced,
                // because the replacement loses them. Keys that are missing from the target set
                // are dropped.
                var newData = new Dictionary<string, object>();
                foreach (var key in dataObject.ExtendedData.PropertySet.Keys)
                {
                    newData.Add(key, dataObject.ExtendedData.GetValue(key));
                }

                // Set Defaults
                dataObject.ExtendedData = new ExtendedData(covertToPropertySet);
                // The handler is subscribed before SetDefaults and SetValue, so any
                // ExtendedPropertyChanged they raise sets HasChanges.
                dataObject.ExtendedData.ExtendedPropertyChanged += ExtendedData_ExtendedPropertyChanged;
                dataObject.ExtendedData.SetDefaults();

                // Update Values
                foreach (var key in covertToPropertySet.Keys)
                {
                    if (newData.ContainsKey(key))
                    {
                        // Null old values are skipped, so the property keeps its default.
                        if (newData[key] != null)
                        {
                            var value = newData[key];
                            // A value whose runtime type matches exactly is stored as is.
                            // Otherwise Convert.ChangeType is tried: the string "42" for an int
                            // property becomes 42, while "abc" throws a FormatException that is
                            // recorded and leaves the default in place.
                            if (value.GetType() == covertToPropertySet[key].Type)
                            {
                                dataObject.ExtendedData.SetValue(key, value);
                            }
                            else
                            {
                                try
                                {
                                    var convertedValue = Convert.ChangeType(value, covertToPropertySet[key].Type);
                                    dataObject.ExtendedData.SetValue(key, convertedValue);
                                }
                                catch (Exception exc)
                                {
                                    errors.Add(exc);
                                }
                            }
                        }
                    }
                }
            }

            return errors;
        }
       
        /// <summary>
        /// Only ExtendedDataProvider items are hooked; other objects are ignored.
        /// </summary>
        private void RegisterNewItem(object newItem)
        {
            var clientData = newItem as ExtendedDataProvider;
            if (clientData != null)
            {
                clientData.PropertyChanged += DataObject_PropertyChanged;

                // The field is read here instead of the lazy getter, so an item without
                // ExtendedData gets one only if the layer's set has already been created.
                if (clientData.ExtendedData == null && this._PropertySet != null)
                {
                    clientData.ExtendedData = new ExtendedData(this._PropertySet);
                    clientData.ExtendedData.SetDefaults();
                }

                // ExtendedData is built and defaulted before the handler is attached, so filling
                // in defaults here does not set HasChanges.
                if (clientData.ExtendedData != null)
                {
                    clientData.ExtendedData.ExtendedPropertyChanged += ExtendedData_ExtendedPropertyChanged;
                }
            }
        }

        private void RegisterItemsSourceEvent()
        {
            if (this.ItemsSource != null)
            {
                this.ItemsSource.InternalCache.CollectionChanged += new NotifyCollectionChangedEventHandler(this.SourceData_CollectionChanged);
            }
        }

        private void DataObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to Center or Cartogram do not mark the layer as changed; any other property
            // name does.
            if (e.PropertyName != "Center" && e.PropertyName != "Cartogram")
            {
                this.HasChanges = true;
            }
        }

        /// <summary>
        /// Detaches the handlers RegisterNewItem attached. Non-ExtendedDataProvider items are
        /// ignored, as on registration.
        /// </summary>
        private void UnRegisterItem(object oldItem)
        {
            var clientData = oldItem as ExtendedDataProvider;
            if (clientData != null)
            {
                clientData.PropertyChanged -= DataObject_PropertyChanged;
                if (clientData.ExtendedData != null)
                {
                    clientData.ExtendedData.ExtendedPropertyChanged -= ExtendedData_ExtendedPropertyChanged;
                }
            }
        }

        private void UnRegisterItemsSourceEvent()
        {
            if (this.ItemsSource != null)
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                this.ItemsSource.InternalCache.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.SourceData_CollectionChanged);
            }
        }

        private void ExtendedData_ExtendedPropertyChanged(object sender, ExtendedPropertyChangedEventArgs e)
        {
            this.HasChanges = true;
        }

        private void SourceData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // HasChanges is overwritten, not only set. Before IsLoaded is true, any collection
            // change marks the layer as changed; once it is true, the next collection change
            // clears the flag.
            this.HasChanges = !this.IsLoaded;

            // Removed items are detached before added ones are attached, so an item that appears
            // in both lists of one event ends up subscribed once.
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    this.UnRegisterItem(oldItem);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    this.RegisterNewItem(newItem);
                }
            }
        }
    }
}
