// Stand-in for Telerik's RadTreeView: a plain WPF ItemsControl tree whose item containers are
// RadTreeViewItem, with a selected item, the container of the selected item and an event raised as
// each container is prepared.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public enum DropPosition
    {
        Before,
        Inside,
        After
    }

    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem)
        {
            PreparedItem = preparedItem;
        }

        public RadTreeViewItem PreparedItem { get; private set; }
    }

    public class RadTreeView : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(RadTreeView), new PropertyMetadata(null, OnSelectedItemChanged));

        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        public event SelectionChangedEventHandler SelectionChanged;

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public RadTreeViewItem SelectedContainer
        {
            get { return SelectedItem == null ? null : ContainerFromItemRecursive(SelectedItem); }
        }

        /// <summary>The realized container of the item at any depth, or null.</summary>
        public RadTreeViewItem ContainerFromItemRecursive(object item)
        {
            return FindContainer(this, item);
        }

        internal void OnItemPrepared(RadTreeViewItem container)
        {
            ItemPrepared?.Invoke(this, new RadTreeViewItemPreparedEventArgs(container));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((RadTreeViewItem)element).Prepare(this, item);
        }

        private static RadTreeViewItem FindContainer(ItemsControl parent, object item)
        {
            var container = parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem;
            if (container != null)
            {
                return container;
            }

            for (int i = 0; i < parent.Items.Count; i++)
            {
                var child = parent.ItemContainerGenerator.ContainerFromIndex(i) as ItemsControl;
                container = child == null ? null : FindContainer(child, item);
                if (container != null)
                {
                    return container;
                }
            }

            return null;
        }

        /// <summary>
        /// Setting SelectedItem here only raises SelectionChanged: no container's IsSelected
        /// changes and SelectedItems stays as it is, whereas Telerik's tree selects the matching
        /// container and keeps SelectedItems in step.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tree = (RadTreeView)d;
            var removed = e.OldValue == null ? new List<object>() : new List<object> { e.OldValue };
            var added = e.NewValue == null ? new List<object>() : new List<object> { e.NewValue };
            tree.SelectionChanged?.Invoke(tree, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
        }

        // Members the License Manager (011) uses: load on demand and option (check box) elements.
        public event Telerik.Windows.RadRoutedEventHandler LoadOnDemand;

        public event Telerik.Windows.RadRoutedEventHandler Checked;

        public event Telerik.Windows.RadRoutedEventHandler Unchecked;

        /// <summary>
        /// Only kept: loading on demand follows each item's own IsLoadOnDemandEnabled, so setting
        /// it on the tree enables nothing here, unlike Telerik, where it applies to the tree's
        /// items.
        /// </summary>
        public bool IsLoadOnDemandEnabled { get; set; }

        /// <summary>
        /// Only kept: no check boxes are shown here, so CheckState changes only when code sets it,
        /// unlike Telerik, which shows a check box per item.
        /// </summary>
        public bool IsOptionElementsEnabled { get; set; }

        /// <summary>Asks the handlers to load the children of an item as it expands.</summary>
        internal void OnLoadOnDemand(RadTreeViewItem item)
        {
            LoadOnDemand?.Invoke(this, new Telerik.Windows.RadRoutedEventArgs(null, item));
        }

        internal void OnCheckedChanged(RadTreeViewItem item, bool isChecked)
        {
            (isChecked ? Checked : Unchecked)?.Invoke(this, new Telerik.Windows.RadRoutedEventArgs(null, item));
        }

        // The items whose option element (check box) is on, and the items selected together.
        private readonly System.Collections.ObjectModel.ObservableCollection<object> checkedItems = new System.Collections.ObjectModel.ObservableCollection<object>();
        private readonly System.Collections.ObjectModel.ObservableCollection<object> selectedItems = new System.Collections.ObjectModel.ObservableCollection<object>();

        public System.Collections.ObjectModel.ObservableCollection<object> CheckedItems
        {
            get { return checkedItems; }
        }

        public System.Collections.ObjectModel.ObservableCollection<object> SelectedItems
        {
            get { return selectedItems; }
        }
    }

    public class RadTreeViewItem : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(RadTreeViewItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(RadTreeViewItem), new PropertyMetadata(false, OnIsSelectedChanged));

        private RadTreeView treeView;

        /// <summary>The data item this container shows.</summary>
        public object Item { get; private set; }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Scrolls only to a container that already exists, and right after expanding the children
        /// often have none yet, so the call can do nothing here, where Telerik's item brings that
        /// index into view.
        /// </summary>
        public void BringIndexIntoView(int index)
        {
            IsExpanded = true;
            var container = ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement;
            if (container != null)
            {
                container.BringIntoView();
            }
        }

        internal void Prepare(RadTreeView owner, object item)
        {
            treeView = owner;
            Item = item;
            owner.OnItemPrepared(this);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (treeView != null)
            {
                ((RadTreeViewItem)element).Prepare(treeView, item);
            }
        }

        /// <summary>
        /// Only a change to true reaches the tree, and the container selected before keeps
        /// IsSelected set, unlike Telerik's tree in single selection, which clears it.
        /// </summary>
        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var container = (RadTreeViewItem)d;
            if (container.treeView != null && (bool)e.NewValue)
            {
                container.treeView.SelectedItem = container.Item;
            }
        }

        // Members the License Manager (011) uses: load on demand as the item expands, its parents,
        // and its option element (check box) state.
        private System.Windows.Automation.ToggleState checkState;

        /// <summary>While set, expanding the item asks the tree to load its children.</summary>
        public bool IsLoadOnDemandEnabled { get; set; }

        public RadTreeViewItem ParentItem
        {
            get { return ItemsControlFromItemContainer(this) as RadTreeViewItem; }
        }

        public RadTreeView ParentTreeView
        {
            get { return treeView; }
        }

        public System.Windows.Automation.ToggleState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                if (treeView != null)
                {
                    bool isChecked = value == System.Windows.Automation.ToggleState.On;
                    treeView.CheckedItems.Remove(Item);
                    if (isChecked)
                    {
                        treeView.CheckedItems.Add(Item);
                    }

                    treeView.OnCheckedChanged(this, isChecked);
                }
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == IsExpandedProperty && (bool)e.NewValue && IsLoadOnDemandEnabled && treeView != null)
            {
                treeView.OnLoadOnDemand(this);
            }
        }
    }
}
