/*
 * Grid column that shows each row's position in the grid's item list. The number is computed with
 * IndexOf when a cell is created, and the column refreshes whenever items are added or removed.
 */
namespace Cylarel.ShapeFileEditor.Controls
{
    using System;
    using System.Windows;
    using System.Collections.Specialized;
    
    using System.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// The row number grid view column.
    /// </summary>
    public class RowNumberGridViewColumn : Telerik.Windows.Controls.GridViewColumn
    {
        /// <summary>
        /// Creates the cell element that shows the row index.
        /// </summary>
        /// <param name="element">
        /// The element.
        /// </param>
        /// <param name="dataItem">
        /// The data item.
        /// </param>
        /// <returns>
        /// Framework element.
        /// </returns>
        public override FrameworkElement CreateCellElement(GridViewCell element, object dataItem)
        {
            // Reuses the cell's existing TextBlock when there is one, rather than creating a new
            // element on every call.
            TextBlock textElement = element.Content as TextBlock;

            if (textElement == null)
            {
                textElement = new TextBlock();
            }

            // IndexOf is zero-based, so the first row shows 0, and an item not found in Items
            // shows -1.
            textElement.Text = string.Format("{0}", this.DataControl.Items.IndexOf(dataItem));

            return textElement;
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // The handler is attached once the column is given its grid, so later changes to the
            // item list renumber the cells.
            if (e.PropertyName == "DataControl")
            {
                if (this.DataControl != null)
                {
                    if (this.DataControl.Items != null)
                    {
                        this.DataControl.Items.CollectionChanged += Items_CollectionChanged;
                    }
                }
            }
        }

        public RowNumberGridViewColumn()
        {

        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove trigger a refresh here. Move, Replace and Reset do not.
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Add)
            {
                this.Refresh();
            }
        }
    }
}
