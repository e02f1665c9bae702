/*
 * Saves the current customer search request as an XML favorite file inside a tree of folders that
 * mirrors a directory under the main window's data directory. The tree is bound to a favorites
 * collection whose first element is the root node, and its file name is set on load. New folders
 * and favorites are created on disk first, then added to the selected node's children, and the
 * selection helper then selects the new node. Deleting removes the file or directory before
 * removing the node from its parent, and disk errors go to the main window's exception handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using Telerik.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.LicenseManager.GuiSettings;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for AddFavoritesWindow.xaml
    /// </summary>
    public partial class AddFavoritesWindow : Window
    {
        /// <summary>
        /// Cache for the owner cast to MainWindow, filled on first use by ParentMainWindow.
        /// </summary>
        private MainWindow ownerWindow = null;

        private SearchFavoriteCollection favorites; // The complete search collection

        private TreeViewSelectionHelper selectionHelper;

        /// <summary>
        /// Exposes the children of the root node, favorites[0], so the collection must hold at
        /// least that one element.
        /// </summary>
        internal SearchFavoriteCollection RootChildren
        {
            get => favorites[0].Children;
            set => favorites[0].Children = value;
        }
        internal CustomerSearchConditionClient CustomerSearch { get; set; } = null;
        /// <summary>
        /// Yields null unless Owner is a MainWindow; the handlers use the result directly, so the
        /// window needs a MainWindow owner before it loads.
        /// </summary>
        private MainWindow ParentMainWindow
        {
            get
            {
                if (ownerWindow is null && Owner is not null && Owner is MainWindow)
                {
                    ownerWindow = (MainWindow)Owner;
                }
                return ownerWindow;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            FavoritesTree.ItemsSource = favorites;
            // The root's file name is the data directory combined with ResourceNamespace, for
            // example "D:\Data" and "Ns" give "D:\Data\Ns".
            favorites[0].FileName = Path.Combine(ParentMainWindow.GetDataDirectory(true), MainWindow.ResourceNamespace);
            selectionHelper.SelectItemWhenReady(favorites[0]);
        }
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
        private void NewFolderButton_Click(object sender, RoutedEventArgs e)
        {
            SearchFavorite selected = FavoritesTree.SelectedItem as SearchFavorite;
            // Subfolders can only be created under a folder node.
            if (selected != null && selected.IsFolder)
            {
                ReadShortTextWindow dialog = new ReadShortTextWindow();
                dialog.Label = Messages.ResourceText40;
                dialog.Owner = ParentMainWindow;
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                dialog.Title = Messages.ResourceText40;
                dialog.SearchButton.Visibility = Visibility.Collapsed;
                string folderPath;
                SearchFavorite folder;
                if (dialog.ShowDialog() == true && !string.IsNullOrEmpty((dialog as ReadShortTextWindow).Value))
                {
                    // Builds the absolute path from the selected node's relative path, the entered
                    // name and the data directory; for example, with folder "A" selected and the
                    // name "New", this gives "<data>\<ns>\A\New".
                    folderPath = GetRelativePath(FavoritesTree.SelectedContainer);
                    folderPath = Path.Combine(folderPath, (dialog as ReadShortTextWindow).Value);
                    folderPath = Path.Combine(ParentMainWindow.GetDataDirectory(true), folderPath);
                    // If the directory already exists, nothing is created or added, and no message
                    // is shown.
                    if (!Directory.Exists(folderPath))
                    {
                        try
                        {
                            // The directory is created before the node is added, so a failed
                            // create leaves the tree unchanged.
                            Directory.CreateDirectory(folderPath);

                            folder = new SearchFavorite
                            {
                                Name = (dialog as ReadShortTextWindow).Value,
                                FileName = folderPath,
                                IsFolder = true
                            };
                            selected.Children.Add(folder);
                            // The parent is expanded so that the new child's container can be
                            // shown and selected.
                            FavoritesTree.SelectedContainer.IsExpanded = true;
                            selectionHelper.SelectItemWhenReady(folder);
                        }
                        catch (Exception ex)
                        {
                            ParentMainWindow.HandleException(ObfuscatedStringTable.dlt, ex);
                        }
                    }
                }
            }
        }
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            SearchFavorite selected = FavoritesTree.SelectedItem as SearchFavorite;
            // The root node can never be deleted.
            if (selected != null && selected != favorites[0])
            {
                string question = string.Format(Messages.ResourceText11, selected.IsFolder ? Messages.ResourceText39 : Messages.ResourceText37, selected.Name);
                if (MessageBox.Show(question, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The parent comes from the tree container's parent item; if it is not a
                    // SearchFavorite, nothing is deleted.
                    SearchFavorite parent = FavoritesTree.SelectedContainer.ParentItem.Item as SearchFavorite;
                    if (parent != null)
                    {
                        try
                        {
                            // Here we try to remove the file.
                            if (selected.IsFolder)
                            {
                                // Recursive delete, so everything inside the folder is removed as
                                // well.
                                Directory.Delete(selected.FileName, true);
                            }
                            else
                            {
                                File.Delete(selected.FileName);
                            }
                            // The node is removed only after the disk delete succeeds; on an
                            // exception it stays in the tree.
                            parent.Children.Remove(selected);
                        }
                        catch (Exception ex)
                        {
                            ParentMainWindow.HandleException(ObfuscatedStringTable.dlu, ex);
                        }
                    }
                }
            }
        }
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            SearchFavorite selected = FavoritesTree.SelectedItem as SearchFavorite;
            // Needs a selected folder and a name that is not blank.
            if (selected != null && selected.IsFolder && !string.IsNullOrWhiteSpace(FileNameBox.Text))
            {
                string fileName = Path.Combine(selected.FileName, FileNameBox.Text);
                // When the typed name's extension differs from the expected one, a fixed suffix is
                // appended.
                if (Path.GetExtension(fileName) != ObfuscatedStringTable.dlv)
                {
                    fileName += ObfuscatedStringTable.dlw;
                }
                // CustomerSearch must be set before this runs; the request XML is taken from its
                // conversion to CustomerSearchCondition.
                XElement request = ((CustomerSearchCondition)CustomerSearch).Request;
                try
                {
                    // The selected folder's directory may not exist yet (for example the root), so
                    // it is created before saving.
                    if (!Directory.Exists(selected.FileName))
                    {
                        Directory.CreateDirectory(selected.FileName);
                    }
                    // XElement.Save overwrites any existing file with the same path.
                    request.Save(fileName);
                    SearchFavorite favorite = new SearchFavorite
                    {
                        Name = FileNameBox.Text,
                        FileName = fileName,
                        IsFolder = false
                    };
                    selected.Children.Add(favorite);
                    FavoritesTree.SelectedContainer.IsExpanded = true;
                    selectionHelper.SelectItemWhenReady(favorite);
                }
                catch (Exception ex)
                {
                    ParentMainWindow.HandleException(ObfuscatedStringTable.dlx, ex);
                }
            }
        }

        /// <summary>
        /// Walks up from the container and prepends each node's name and a separator, stopping at
        /// the item that has no parent (the root). That root is then replaced by ResourceNamespace.
        /// For Root &gt; A &gt; B with container B, the walk gives "B\", then "A\B\", and the
        /// method returns "&lt;ns&gt;\A\B\".
        /// </summary>
        private string GetRelativePath(RadTreeViewItem container)
        {
            string path = string.Empty;
            for (RadTreeViewItem item = container; item.ParentItem != null; item = item.ParentItem)
            {
                SearchFavorite favorite = item.Item as SearchFavorite;
                path = favorite.Name + Path.DirectorySeparatorChar + path;
            }
            return Path.Combine(MainWindow.ResourceNamespace, path);
        }
    }
}
