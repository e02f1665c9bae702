/*
 * Base view that tracks edits to one primary data object and pushes them to MainWindow.LocalData.
 * MainPropertyDataChanged moves the PropertyChanged subscription from the old object to the new
 * one and records the new object as primary. DataPropertyChanged marks pending changes unless
 * properties are loading. ApplyChanges runs ApplyPendingChanges on the dispatcher, which calls
 * UpdateObject once every condition holds and then clears the flag.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using System.ComponentModel;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public class DataViewBase:ChildView,IDataView
    {
        List<RadRibbonGroup> _visibleGroups;
        bool _needsApply;
        object _primaryData;

        /// <summary>
        /// With wait true the work is queued and the call returns at once. With false,
        /// Dispatcher.Invoke blocks until ApplyPendingChanges has run.
        /// </summary>
        public virtual void ApplyChanges(bool wait = true)
        {
            if (wait)
                Dispatcher.BeginInvoke(new Action(ApplyPendingChanges), null);
            else
                Dispatcher.Invoke(new Action(ApplyPendingChanges), null);
        }

        private void ApplyPendingChanges()
        {
            // Nothing happens when there is no data, no pending change, no window, the object is
            // new in LocalData, or LocalData is already applying changes. In each of these cases
            // the flag stays set, so a later ApplyChanges call can still push the change.
            if (_primaryData != null && _needsApply && MainWindow != null && !MainWindow.LocalData.IsNew(_primaryData) && !MainWindow.LocalData.ApplyingChanges)
            {
                MainWindow.LocalData.UpdateObject(_primaryData);
                _needsApply = false;
            }
        }

        public List<RadRibbonGroup> VisibleGroups
        {
            get 
            {
                return _visibleGroups; 
            }
        }

        /// <summary>
        /// Reads and writes LocalData.LoadingProperties. Without a window or local data, the getter
        /// returns false and the setter does nothing.
        /// </summary>
        internal virtual bool IsLoading
        {
            get
            {
                if (MainWindow != null && MainWindow.LocalData != null)
                    return MainWindow.LocalData.LoadingProperties;
                return false;
            }
            set
            {
                if (MainWindow != null && MainWindow.LocalData != null)
                    MainWindow.LocalData.LoadingProperties = value;
            }
        }
        protected virtual void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The assignment also clears a pending flag: an edit followed by a change raised while
            // loading leaves _needsApply false.
            _needsApply = !IsLoading;
        }
        private void MainPropertyDataChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            INotifyPropertyChanged oldValue = e.OldValue as INotifyPropertyChanged;
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= DataPropertyChanged;
            }
            INotifyPropertyChanged newValue = e.NewValue as INotifyPropertyChanged;
            if (newValue != null)
            {
                newValue.PropertyChanged += DataPropertyChanged;
            }

            // A null new value only unsubscribes, and the previous object stays primary, so a
            // later apply still targets it.
            if (e.NewValue != null)
                _primaryData = e.NewValue;
        }
    }
}
