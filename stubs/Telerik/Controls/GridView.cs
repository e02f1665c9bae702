// Stand-in for Telerik's RadGridView and its columns, rows and cells: a plain WPF control that keeps
// its items and columns; it lays out no grid.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>The part of a grid that holds the items the columns show.</summary>
    public class GridViewDataControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(GridViewDataControl), new PropertyMetadata(null, OnItemsSourceChanged));

        private readonly DataItemCollection items = new DataItemCollection();
        private readonly ObservableCollection<GridViewColumn> columns = new ObservableCollection<GridViewColumn>();

        public GridViewDataControl()
        {
            columns.CollectionChanged += (sender, e) =>
            {
                foreach (GridViewColumn column in e.NewItems ?? new object[0])
                {
                    column.DataControl = this;
                }
            };
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataItemCollection Items
        {
            get { return items; }
        }

        public ObservableCollection<GridViewColumn> Columns
        {
            get { return columns; }
        }

        public bool AutoGenerateColumns { get; set; }

        /// <summary>Ends the edit of the current cell, keeping its value.</summary>
        public bool CommitEdit()
        {
            return true;
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (GridViewDataControl)d;
            control.items.Clear();
            foreach (object item in (IEnumerable)e.NewValue ?? new object[0])
            {
                control.items.Add(item);
            }
        }

        // Members the License Manager (011) uses: the busy state of a grid bound to a data source.
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }
    }

    public class GridViewRow : ContentControl
    {
        public bool IsSelected { get; set; }

        public bool IsCurrent { get; set; }
    }

    public class GridViewCell : ContentControl
    {
        public bool IsCurrent { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadGridView : GridViewDataControl
    {
        // Members the License Manager (011) uses: selection, read-only and layout settings.
        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();
        private object selectedItem;

        public event System.EventHandler<SelectionChangeEventArgs> SelectionChanged;

        public ObservableCollection<object> SelectedItems
        {
            get { return selectedItems; }
        }

        /// <summary>The item selected last; setting it selects that item alone.</summary>
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                var removed = new System.Collections.Generic.List<object>(selectedItems);
                selectedItems.Clear();
                if (value != null)
                {
                    selectedItems.Add(value);
                }

                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(removed, new System.Collections.Generic.List<object>(selectedItems)));
            }
        }

        public bool IsReadOnly { get; set; }

        public SelectionMode SelectionMode { get; set; }

        public bool ShowGroupPanel { get; set; }

        public Visibility RowIndicatorVisibility { get; set; }

        public GridLength ColumnWidth { get; set; }

        public GroupRenderMode GroupRenderMode { get; set; }

        /// <summary>The item the grid's current row shows.</summary>
        public object CurrentItem { get; set; }

        /// <summary>Raised when the grid has taken its items anew.</summary>
        public event System.EventHandler<System.EventArgs> DataLoaded;

        /// <summary>Takes the items of the items source anew.</summary>
        public void Rebind()
        {
            System.Collections.IEnumerable source = ItemsSource;
            ItemsSource = null;
            ItemsSource = source;
            DataLoaded?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>Makes the item current; the grid lays out no rows to scroll.</summary>
        public void ScrollIntoView(object dataItem)
        {
            CurrentItem = dataItem;
        }
    }

    public class GridViewColumn : DependencyObject, INotifyPropertyChanged
    {
        private GridViewDataControl dataControl;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Header { get; set; }

        public GridViewDataControl DataControl
        {
            get { return dataControl; }
            internal set
            {
                dataControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataControl"));
            }
        }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return new ContentPresenter { Content = dataItem };
        }

        /// <summary>Builds the cells of the column again.</summary>
        public void Refresh()
        {
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        public DataTemplate CellTemplate { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }

        public DataTemplate CellEditTemplate { get; set; }

        public bool IsFilterable { get; set; }

        public TextAlignment TextAlignment { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    public enum GroupRenderMode
    {
        Nested,
        Flat
    }

    /// <summary>The items a selection change removed and added.</summary>
    public class SelectionChangeEventArgs : System.EventArgs
    {
        public SelectionChangeEventArgs(System.Collections.Generic.IList<object> removedItems, System.Collections.Generic.IList<object> addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public System.Collections.Generic.IList<object> RemovedItems { get; private set; }

        public System.Collections.Generic.IList<object> AddedItems { get; private set; }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>The items source of the data controls, as the License Manager (011) binds it.</summary>
    public abstract class DataControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = GridViewDataControl.ItemsSourceProperty;
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>The items of a grid; an edit of an item ends when it is committed.</summary>
    public class DataItemCollection : ObservableCollection<object>
    {
        /// <summary>Ends the edit of the item being edited, keeping its values.</summary>
        public bool CommitEdit()
        {
            return true;
        }
    }
}
