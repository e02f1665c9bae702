using Cylarel.Licensing.CommonUI;
using Cylarel.Licensing.DataExchange;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.GuiSettings;
using Cylarel.Licensing.LicenseManager.Views;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Base class for TreeView based views.
    /// </summary>
    public class TreeDetailBaseView : ChildView
    {
        /// <summary>
        /// Currently displayed data view.
        /// </summary>
        private DataViewBase m_currentDataView;

        /// <summary>
        /// Icon of the view.
        /// </summary>
        public System.Windows.Media.ImageSource IconImage { get; set; }

        /// <summary>
        /// Helper that selects items in the tree view.
        /// </summary>
        internal TreeViewSelectionHelper Navigator { get; private set; }

        /// <summary>
        /// Docking control of the view.
        /// </summary>
        internal virtual RadDocking DockingPanel
        {
            // Derived views return their docking control. While this is null, layout loading and
            // saving do nothing.
            get { return null; }
        }

        /// <summary>
        /// Ribbon groups that are hidden before a data view is shown.
        /// </summary>
        protected List<RadRibbonGroup> RibbonGroups { get; private set; }

        /// <summary>
        /// Data views by the type of data they display.
        /// </summary>
        protected Dictionary<Type, DataViewBase> ViewsByType { get; private set; }

        /// <summary>
        /// Currently selected item of the tree view.
        /// </summary>
        protected object CurrentSelection
        {
            get 
            {
                var currentData = TreeView == null ? null : TreeView.SelectedItem;

                return currentData;
            }
        }

        /// <summary>
        /// Tree view of the view.
        /// </summary>
        protected virtual RadTreeView TreeView
        {
            // While this is null, CurrentSelection is also null.
            get { return null; }
        }


        /// <summary>
        /// Saves changes.
        /// </summary>
        /// <param name="silent">If true, saving always occurs, otherwise user is prompted whether to save or not.</param>
        internal virtual void ApplyChanges(Boolean silent = true)
        {
            CommitEdits(silent);
        }

        /// <summary>
        /// Loads layout from the specified resource string.
        /// </summary>
        /// <param name="resource">Resource string that contains serialized layout.</param>
        internal void LoadDockingLayout(String resource)
        {
            // Do not load layout if no Docking Manager is provided.
            if (DockingPanel != null && !String.IsNullOrWhiteSpace(resource))
            {
                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(resource)))
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    DockingPanel.LoadLayout(stream);
                }
            }
        }

        /// <summary>
        /// Saves the docking layout as a string.
        /// </summary>
        /// <returns>Serialized layout, or an empty string if there is no docking control.</returns>
        internal override String SaveLayoutAsString()
        {
            // Save layout as string.
            if (DockingPanel != null)
            {
                using (var stream = new MemoryStream())
                {
                    DockingPanel.SaveLayout(stream);
                    // SaveLayout leaves the position at the end, and without rewinding, ReadToEnd
                    // would return an empty string.
                    stream.Seek(0, SeekOrigin.Begin);
                    // StreamReader reads UTF-8 by default, which matches the encoding
                    // LoadDockingLayout uses to turn the string back into bytes.
                    var readStream = new StreamReader(stream);
                    return readStream.ReadToEnd();
                }
            }

            // LoadDockingLayout ignores empty strings, so saving and then loading without a
            // docking control does nothing.
            return String.Empty;
        }

        /// <summary>
        /// Setup data bindings.
        /// </summary>
        internal virtual void SetupBindings()
        {
            // Clear previously visible view
            ClearActiveView();
        }

        /// <summary>
        /// Allows a command only when an item other than a search condition is selected.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Can execute event arguments.</param>
        protected void CanExecuteWhenSelected(object sender, CanExecuteRoutedEventArgs e)
        {
            // Check whether data item is not null and not of type search condition type
            var item = CurrentSelection;

            // Search condition nodes are selectable but are not data items, so commands stay
            // disabled for them.
            e.CanExecute = (item != null) && (!(item is CustomerSearchConditionClient));
        }

        /// <summary>
        /// Hides the currently displayed data view.
        /// </summary>
        protected void ClearActiveView()
        {
            // Clear current user control
            if (m_currentDataView != null)
            {
                m_currentDataView.Visibility = Visibility.Collapsed;
                // Detaches the old item so the hidden view no longer binds to it.
                m_currentDataView.DataContext = null;
                m_currentDataView = null;
            }
        }


        /// <summary>
        /// Selects the tree view item on which the context menu is opened.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Context menu event arguments.</param>
        protected void SelectItemOnContextMenu(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            // On context menu open select tree view item which is being displayed
            var element = sender as FrameworkElement;
            // The result is null when the menu opens outside a tree item. In that case the
            // selection is left unchanged.
            var item = element.GetVisualParent<RadTreeViewItem>(false);

            if (item != null)
            {
                // Selecting the clicked item makes CurrentSelection, and the commands checked
                // against it, refer to that item.
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Shows the specified item or clears the view if there is none.
        /// </summary>
        /// <param name="item">Item to show.</param>
        protected void ShowItem(object item)
        {
            // A null item clears the detail pane instead of navigating.
            if (item != null)
            {
                NavigateToItem(item);
                return;
            }

            ClearActiveView();
        }

        /// <summary>
        /// Determines whether the specified tree view item can have children.
        /// </summary>
        /// <param name="sender">Tree view item.</param>
        /// <returns>True if the item can have children.</returns>
        protected virtual bool ItemCanHaveChildren(RadTreeViewItem sender)
        {
            return false;
        }

        /// <summary>
        /// Called when the main window of the view changes.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            // Let base class update the main window reference.
            base.OnMainWindowChanged();
            // NavigateToItem depends on Navigator, which only exists once this has run with the
            // TreeView of the derived view.
            Navigator = new TreeViewSelectionHelper(TreeView);

            // Propagate main window to all data views.
            foreach (DataViewBase dataView in ViewsByType.Values)
                dataView.MainWindow = MainWindow;

            // Without a main window there are no settings to read, so the layout stays as it is.
            if (MainWindow != null)
            {
                // Load layout from string using settings setup by main window.
                var tabsSettings = MainWindow.GuiConfig2.TabSettings.Where(ts => ts.Type == this.GetType().FullName).FirstOrDefault();

                // Only the first setting whose Type equals this view's full type name is used. A
                // view without a saved entry keeps its default layout.
                if (tabsSettings != null)
                {
                    LoadDockingLayout(tabsSettings.DockingSettings);

                    // Forcefully call measure to make sure that none of the tabs are collapsed
                    if (DockingPanel != null)
                        DockingPanel.InvalidateMeasure();
                }
            }
        }

        /// <summary>
        /// Called when a tree view item is prepared.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Item prepared event arguments.</param>
        protected void PrepareTreeItem(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            // Setup item load on demand
            var itemToSetup = e.PreparedItem;
            // Load on demand is enabled only where the view allows children. With the base
            // implementation, no item offers expansion.
            itemToSetup.IsLoadOnDemandEnabled = ItemCanHaveChildren(itemToSetup);
        }

        /// <summary>
        /// Shows the detail view for the newly selected tree view item.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Selection changed event arguments.</param>
        protected void OnTreeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update user control
            if (TreeView.SelectedItem != null)
                ShowDetailView(TreeView.SelectedItem);
        }

        /// <summary>
        /// Selects the specified item in the tree view.
        /// </summary>
        /// <param name="item">Item to select.</param>
        protected void NavigateToItem(object item)
        {
            Navigator.SelectItemWhenReady(item);
        }

        /// <summary>
        /// Commit edits.
        /// </summary>
        /// <param name="silent">If true, changes are saved silently if there is any item, otherwise user is prompted whether to confirm the save operation.</param>
        private void CommitEdits(Boolean silent = true)
        {
            // ShowDetailView calls this before ClearActiveView nulls m_currentDataView, so pending
            // edits are applied to the previously shown item before the selection moves on.
            if (m_currentDataView != null)
            {
                m_currentDataView.ApplyChanges(silent);
            }
        }
        
        /// <summary>
        /// Apply new data to detail sheet.
        /// </summary>
        /// <param name="deletedData">Data.</param>
        protected void ShowDetailView(object deletedData)
        {
            // Update data from current user control
            CommitEdits();

            // Clear current view
            ClearActiveView();

            // Hide all context groups.
            foreach (var groupToHide in this.RibbonGroups)
            {
                groupToHide.Visibility = Visibility.Collapsed;
            }

            // Pick corresponding view
            DataViewBase foundDataView = null;

            // The lookup uses the exact runtime type, so an item whose type has no registered view
            // leaves the pane empty, since the previous view was already cleared above.
            if (ViewsByType.TryGetValue(deletedData.GetType(), out foundDataView))
            {
                foundDataView.DataContext = deletedData;
                foundDataView.Visibility = Visibility.Visible;
                foreach (RadRibbonGroup group in foundDataView.VisibleGroups)
                {
                    group.Visibility = Visibility.Visible;
                }

                // Recorded so that the next CommitEdits and ClearActiveView act on this view. It
                // stays null when no view matches the type.
                m_currentDataView = foundDataView;
            }
        }
    }
}
