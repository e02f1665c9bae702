using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.LicenseManager.GuiSettings;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Selector that detects what template to use for displaying members of the tree.
    /// </summary>
    public class FavoriteDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FavoriteDataTemplateSelector"/> class.
        /// </summary>
        public FavoriteDataTemplateSelector()
        {
        }

        /// <summary>
        /// Folder template.
        /// </summary>
        private HierarchicalDataTemplate folderTemplate;

        /// <summary>
        /// Favorite template.
        /// </summary>
        private HierarchicalDataTemplate favoriteTemplate;

        /// <summary>
        /// Gets or sets folder template.
        /// </summary>
        /// <value>The folder template.</value>
        public HierarchicalDataTemplate FolderTemplate
        {
            get
            {
                return this.folderTemplate;
            }

            set
            {
                this.folderTemplate = value;
            }
        }

        /// <summary>
        /// Gets or sets favorite template.
        /// </summary>
        /// <value>The favorite template.</value>
        public HierarchicalDataTemplate FavoriteTemplate
        {
            get
            {
                return this.favoriteTemplate;
            }

            set
            {
                this.favoriteTemplate = value;
            }
        }


        /// <summary>
        /// Selects template for given item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="container">The container.</param>
        /// <returns>
        /// Template to use.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Tree nodes that are SearchFavorite objects choose between folder and favourite
            // templates.
            SearchFavorite searchFavorite = item as SearchFavorite;

            if (searchFavorite != null)
            {
                if (searchFavorite.IsFolder)
                {
                    // Returns null when FolderTemplate was never set, leaving the tree to fall
                    // back to its default item rendering.
                    return this.FolderTemplate;
                }

                return this.FavoriteTemplate;
            }

            // Items of any other type get the base selector's choice, which is null unless a
            // derived selector overrides it.
            return base.SelectTemplate(item, container);
        }
    }
}
