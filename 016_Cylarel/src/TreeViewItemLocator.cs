/*
 * Finds, expands, selects and scrolls to items in a Telerik RadTreeView whose containers may not
 * have been generated yet. FindContainer is the hub. ExpandItem and SelectItem act on the
 * container it returns. When no container exists yet, FindContainer queues the item in
 * pendingItems and subscribes OnItemPrepared, which expands that item once the tree prepares it.
 * BringItemIntoView scrolls a child of a known parent into view and pumps the dispatcher while
 * containers are being generated. ClearSelection walks the realized containers recursively to
 * deselect them.
 */
using System;
using System.Collections.Generic;

internal class TreeViewItemLocator
{
    private Telerik.Windows.Controls.RadTreeView treeView;
    /// <summary>
    /// Items whose containers were not ready, in FIFO order; OnItemPrepared compares only the head
    /// of this queue.
    /// </summary>
    private Queue<object> pendingItems;

    internal TreeViewItemLocator(Telerik.Windows.Controls.RadTreeView treeView)
    {
        this.treeView = treeView;
        this.pendingItems = new Queue<object>();
    }

    internal void BringItemIntoView(object parent, object item)
    {
        Telerik.Windows.Controls.RadTreeViewItem container = FindContainer(parent);
        if ((object)container == null)
        {
            return;
        }
        // The item must be a direct child of the parent; if it is not, IndexOf returns -1 and
        // nothing is scrolled.
        int idx = (container as System.Windows.Controls.ItemsControl).Items.IndexOf(item);
        if (idx < 0)
        {
            return;
        }
        container.BringIndexIntoView(idx);
        Telerik.Windows.Controls.RadTreeViewItem childContainer = null;
        bool generating = true;
        // Each synchronous Invoke at Background priority lets pending work on the dispatcher run
        // first. The loop ends when the child's container exists or when the generator is no
        // longer generating containers.
        while ((object)childContainer == null && generating)
        {
            treeView.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, (Delegate)new System.Windows.Threading.DispatcherOperationCallback(delegate (object arg)
            {
                childContainer = (Telerik.Windows.Controls.RadTreeViewItem)(container as System.Windows.Controls.ItemsControl).ItemContainerGenerator.ContainerFromIndex(idx);
                generating = (container as System.Windows.Controls.ItemsControl).ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.GeneratingContainers;
                return null;
            }), null);
        }
    }

    internal void ClearSelection()
    {
        if ((object)treeView != null)
        {
            ClearSelectedContainers((treeView as System.Windows.Controls.ItemsControl).Items, (treeView as System.Windows.Controls.ItemsControl).ItemContainerGenerator);
        }
    }

    internal void ExpandItem(object item)
    {
        Telerik.Windows.Controls.RadTreeViewItem container = FindContainer(item);
        if ((object)container != null)
        {
            container.IsExpanded = true;
        }
    }

    internal Telerik.Windows.Controls.RadTreeViewItem FindContainer(object item)
    {
        // The recursive lookup comes first; the fallback below searches only a single level.
        Telerik.Windows.Controls.RadTreeViewItem radTreeViewItem = treeView.ContainerFromItemRecursive(item);
        if ((object)radTreeViewItem != null)
        {
            return radTreeViewItem;
        }
        System.Windows.Controls.ItemContainerGenerator itemContainerGenerator = null;
        // The selected container's generator is used if there is one, otherwise the root's. This
        // level is searched only when that generator reports ContainersGenerated; otherwise the
        // item is queued.
        if ((object)treeView.SelectedContainer != null)
        {
            itemContainerGenerator = (treeView.SelectedContainer as System.Windows.Controls.ItemsControl).ItemContainerGenerator;
        }
        else
        {
            itemContainerGenerator = (treeView as System.Windows.Controls.ItemsControl).ItemContainerGenerator;
        }
        if ((object)itemContainerGenerator != null)
        {
            System.Windows.Controls.Primitives.GeneratorStatus generatorStatus = itemContainerGenerator.Status;
            if (generatorStatus != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                pendingItems.Enqueue(item);
                // Removing the handler before adding it keeps at most one OnItemPrepared
                // subscription, however many items get queued.
                treeView.ItemPrepared -= new EventHandler<Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs>(OnItemPrepared);
                treeView.ItemPrepared += new EventHandler<Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs>(OnItemPrepared);
            }
            else
            {
                radTreeViewItem = itemContainerGenerator.ContainerFromItem(item) as Telerik.Windows.Controls.RadTreeViewItem;
                if ((object)radTreeViewItem == null)
                {
                    // Generation has finished, but this generator holds no container for the item,
                    // so it is queued to wait for preparation as well.
                    pendingItems.Enqueue(item);
                    treeView.ItemPrepared -= new EventHandler<Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs>(OnItemPrepared);
                    treeView.ItemPrepared += new EventHandler<Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs>(OnItemPrepared);
                }
            }
        }
        // Null here means the item was queued. A later match in OnItemPrepared only expands it, so
        // SelectItem's selection does not happen for queued items.
        return radTreeViewItem;
    }

    internal void ClearPending()
    {
        // This clears the queue but leaves any ItemPrepared subscription in place; the handler
        // ignores events while the queue is empty.
        pendingItems.Clear();
    }

    internal void SelectItem(object item)
    {
        Telerik.Windows.Controls.RadTreeViewItem fileContainer = FindContainer(item);
        if ((object)fileContainer != null)
        {
            fileContainer.IsSelected = true;
        }
    }

    /// <summary>
    /// Goes depth-first into each realized child before clearing that child's IsSelected;
    /// unrealized containers and their subtrees are skipped.
    /// </summary>
    private void ClearSelectedContainers(System.Windows.Controls.ItemCollection items, System.Windows.Controls.ItemContainerGenerator generator)
    {
        if ((object)items == null || (object)generator == null)
        {
            return;
        }
        for (int i = 0; i < items.Count; i++)
        {
            Telerik.Windows.Controls.RadTreeViewItem radTreeViewItem = generator.ContainerFromIndex(i) as Telerik.Windows.Controls.RadTreeViewItem;
            if ((object)radTreeViewItem == null)
            {
                continue;
            }
            ClearSelectedContainers((radTreeViewItem as System.Windows.Controls.ItemsControl).Items, (radTreeViewItem as System.Windows.Controls.ItemsControl).ItemContainerGenerator);
            radTreeViewItem.IsSelected = false;
        }
    }

    private void OnItemPrepared(object sender, Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs e)
    {
        // The head item is matched by reference. On a match it is expanded and dequeued, and the
        // handler is unsubscribed, so the remaining queued items wait until FindContainer
        // subscribes again.
        if (pendingItems.Count > 0)
        {
            object item = pendingItems.Peek();
            if (e.PreparedItem.Item == item)
            {
                e.PreparedItem.IsExpanded = true;
                treeView.ItemPrepared -= new EventHandler<Telerik.Windows.Controls.RadTreeViewItemPreparedEventArgs>(OnItemPrepared);
                pendingItems.Dequeue();
            }
        }
    }
}
