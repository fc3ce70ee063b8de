/*
 * Finds the WPF containers behind a DataGrid's rows and cells, which virtualization may not have
 * generated yet. Rows come from the grid's item container generator, and cells from the generator
 * of the row's cells presenter, which GetVisualChild finds in the visual tree. When a container is
 * missing, the item is scrolled into view and the lookup is repeated.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace RaldeLia
{
    internal static class DataGridHelper
    {
        /// <summary>
        /// Searches depth-first, so the first match in that order is returned, or null if none
        /// exists. Each child is tested, and if it is not a T, its whole subtree is searched before
        /// the next sibling.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        public static DataGridCell GetCell(this DataGrid grid, DataGridRow row, int column)
        {
            if (row != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);

                // try to get the cell but it may possibly be virtualized
                if (presenter == null)
                {
                    // now try to bring into view and retreive the cell
                    grid.ScrollIntoView(row.Item, grid.Columns[column]);
                    // Scrolling to the row and column makes the grid generate the row's visuals,
                    // so this second search can find the presenter.
                    presenter = GetVisualChild<DataGridCellsPresenter>(row);
                }
                // The column argument is used as the index of the cell container within the
                // presenter.
                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                return cell;
            }
            return null;
        }

        public static DataGridCell GetCell(this DataGrid grid, int row, int column)
        {
            DataGridRow rowContainer = grid.GetRow(row);
            return grid.GetCell(rowContainer, column);
        }

        public static DataGridRow GetRow(this DataGrid grid, int index)
        {
            DataGridRow row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null)
            {
                // may be virtualized, bring into view and try again
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }

        /// <summary>
        /// Expects at least one selected cell and returns the row container for the item of the
        /// first selected cell.
        /// </summary>
        public static DataGridRow GetSelectedRow(this DataGrid grid)
        {
            return (DataGridRow)grid.ItemContainerGenerator
                .ContainerFromItem(grid.SelectedCells[0].Item);
        }

    }
}
