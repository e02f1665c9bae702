/*
 * Selects an item in a Telerik RadTreeView even when the item's container has not been generated
 * yet. SelectItemWhenReady first looks for an existing container. If it finds none, it pushes the
 * item onto a stack and subscribes to ItemPrepared, and the handler selects the matching container
 * when the tree prepares it, then unsubscribes and pops the item. The stack and the event
 * subscription are the state shared between the two methods.
 */
using System;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Collections.Generic;

class TreeViewSelectionHelper
{
    RadTreeView _treeView;
    Stack<object> _itemsStack;

    internal TreeViewSelectionHelper(RadTreeView treeView)
    {
        _treeView = treeView;
        _itemsStack = new Stack<object>();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SelectItemWhenReady(Object item)
    {
        // Retrieve the tree view item from non-generated items
        RadTreeViewItem treeContainer = _treeView.ContainerFromItemRecursive(item);

        // Retrieve the tree view item from generated items
        if (treeContainer == null)
        {
            // The search uses the selected node's generator when a node is selected, and the
            // tree's root generator otherwise, so only one level is examined.
            ItemContainerGenerator itemsGenerator = null;

            if (_treeView.SelectedContainer != null)
                itemsGenerator = ((ItemsControl)(_treeView.SelectedContainer)).ItemContainerGenerator;
            else
                itemsGenerator = ((ItemsControl)_treeView).ItemContainerGenerator;

            if (itemsGenerator != null)
            {
                // Until containers are generated there is nothing to select yet, so selection is
                // deferred to ItemPrepared.
                if (itemsGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    _itemsStack.Push(item);
                    _treeView.ItemPrepared += new EventHandler<RadTreeViewItemPreparedEventArgs>(_treeView_ItemPrepared);
                }
                else
                {
                    // The containers exist but none belongs to this item at this level, so
                    // selection is deferred in the same way.
                    treeContainer = itemsGenerator.ContainerFromItem(item) as RadTreeViewItem;
                    if (treeContainer == null)
                    {
                        _itemsStack.Push(item);
                        _treeView.ItemPrepared += new EventHandler<RadTreeViewItemPreparedEventArgs>(_treeView_ItemPrepared);
                    }
                }
            }
        }

        if (treeContainer != null)
        {
            treeContainer.IsSelected = true;
        }

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void _treeView_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
    {
        // Only the most recently pushed item is compared. Peek would throw on an empty stack,
        // which cannot happen here because the handler is subscribed only after a push.
        object currentItem = _itemsStack.Peek();

        // Check if the current prepared item is the desired one
        if (e.PreparedItem.Item == currentItem)
        {
            e.PreparedItem.IsSelected = true;
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal, so each match removes one subscription and pops one item.
            _treeView.ItemPrepared -= new EventHandler<RadTreeViewItemPreparedEventArgs>(_treeView_ItemPrepared);
            _itemsStack.Pop();
        }
    }
}
