/*
 * Holds one cell of a CustomListView row. When it receives a whole CustomListViewItem as its
 * DataContext, it finds its own column by walking up the visual tree and replaces that context
 * with the matching entry from the item's Columns. It matches the cell's visual position to a
 * column through the non-public ActualIndex of GridViewColumn, read by reflection, and the
 * enclosing list view then maps that column to a cell index. When placed in a ContentPresenter it
 * also removes that presenter's margin and stretches it.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls; 
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using SelroLia.CAD.Presentation.Utils;

namespace SelroLia.CAD.Presentation.StdCmd
{
    /// <summary>
    /// Используется для хранения и отображения информации внутри ячейки (например из Additional)
    /// </summary>
    public class CellHolder : Decorator
    {
        /// <summary>
        /// Looked up once for the type and null if the property is not found, in which case the
        /// handler clears the DataContext instead of resolving a cell.
        /// </summary>
        internal static PropertyInfo _actualIndexPropertyInfo = typeof(GridViewColumn).GetProperty("ActualIndex", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        internal static int GetActualIndex(GridViewColumn gvc)
        {
            return (int)_actualIndexPropertyInfo.GetValue(gvc);
        }

        public CellHolder():base()
        {
            // Reassigning DataContext inside the handler raises this event again, and that second
            // pass does nothing unless the new value is itself a CustomListViewItem.
            DataContextChanged += (s, e) => DataContextChangedHandler(s, EventArgs.Empty);
        }

        private void DataContextChangedHandler(Object sender, EventArgs e)
        {
            CustomListViewItem listViewItem = DataContext as CustomListViewItem;
            if(listViewItem != null)
            {
                if(_actualIndexPropertyInfo != null)
                {
                    ContentPresenter contentPresenter = VisualTreeHelper.GetParent(this) as ContentPresenter;
                    if(contentPresenter != null)
                    {
                        System.Windows.Controls.GridViewRowPresenter presenter = VisualTreeHelper.GetParent(contentPresenter) as System.Windows.Controls.GridViewRowPresenter;
                        if(presenter != null)
                        {
                            DependencyObject dp = presenter;
                            do
                            {
                                dp = VisualTreeHelper.GetParent(dp);
                            } while(dp != null && (dp as CustomListView) == null);

                            if(dp != null)
                            {
                                Int32 presenterChildIndex = 0;
                                // The position of this cell's ContentPresenter among the row
                                // presenter's visual children, for example 2 for the third cell.
                                while(VisualTreeHelper.GetChild(presenter, presenterChildIndex) != contentPresenter)
                                {
                                    presenterChildIndex++;
                                }

                                GridViewColumnCollection columns = presenter.Columns;

                                int columnsCount = columns.Count;
                                int j = 0;
                                // Finds which entry of Columns is shown at that position. For
                                // example, if Columns[0] reports ActualIndex 2, j ends at 0. If
                                // nothing matches, j ends equal to columnsCount.
                                for(; j != columnsCount; j++)
                                {
                                    if(GetActualIndex(columns[j]) == presenterChildIndex)
                                    {
                                        break;
                                    }
                                }

                                if(j != columnsCount)
                                {
                                    int firstCellIndex = ((CustomListView)dp).GetCellIndexFromGridViewIndex(j);
                                    DataContext = listViewItem.Columns[firstCellIndex];
                                    return;
                                }
                            }
                        }
                    }
                }
                // Reached whenever any lookup step fails, so the cell never keeps the whole row
                // item as its context.
                DataContext = null;
            }
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            ContentPresenter presenter = VisualTreeHelper.GetParent(this) as ContentPresenter;
            if(presenter != null)
            {
                // Zero margin and stretching let the holder fill the whole cell width.
                presenter.Margin = new Thickness(0);
                presenter.HorizontalAlignment = HorizontalAlignment.Stretch;
            }
        }
    }
}
