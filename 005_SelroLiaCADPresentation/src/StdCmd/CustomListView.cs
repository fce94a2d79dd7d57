/*
 * Turns a WPF ListView into a grid whose columns come from a collection of header objects.
 * ColumnHeaders holds every header in declaration order, and each change to it is mirrored into
 * PermutatedHeaders, which holds the user's display order. SyncColumnsWithGridView then rebuilds
 * _gridView.Columns from PermutatedHeaders, leaving out hidden and grouping headers, and turns the
 * grouping headers into group descriptions on the default collection view. Each column's width
 * comes from its header's Weight: a non-negative weight is a share of the available width and a
 * negative weight is a fixed pixel width. RecalcColumns pushes weights into widths,
 * OnColumnWidthChanged writes user resizes back into weights, and suppression fields stop the two
 * directions from feeding each other. The control also builds the column and grid-line context
 * menus and converts selection to and from indexes in Items.
 */
namespace SelroLia.CAD.Presentation.StdCmd
{
   using System;
   using System.ComponentModel;
   using System.Collections;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.Linq;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Text;
   using System.Windows;
   using System.Windows.Input;
   using System.Windows.Media;
   using System.Windows.Controls;
   using System.Windows.Data;
   using System.Windows.Threading;
   using Xceed.Wpf.Toolkit.PropertyGrid;
   using Presentation.Properties;

   public partial class CustomListView : ListView
   {
      /// <summary>
      /// Sets up the whole column pipeline in this order: shared template bindings, the header
      /// collection and its change handlers, then the grid view, which becomes the only View.
      /// </summary>
      public CustomListView()
      {
         Loaded += CustomListView_Loaded;
         ContextMenuOpening += CustomListView_ContextMenuOpening;

         // One Binding object per template is kept in a field and shared by every generated
         // column, so changing the template on the control changes all columns at once.
         // SyncColumnsWithGridView compares a column's CellTemplate binding to these fields by
         // reference to see whether the header's IsTree has changed.
         _columnHeaderTemplateBinding = new Binding("ColumnHeaderTemplate");
         _columnHeaderTemplateBinding.Source = this;

         _cellTemplateBinding = new Binding("CellTemplate");
         _cellTemplateBinding.Source = this;
         _treeCellTemplateBinding = new Binding("TreeCellTemplate");
         _treeCellTemplateBinding.Source = this;

         // The handlers passed here are tied to this collection instance, so only changes to the
         // contents of this instance reach PermutatedHeaders and the grid view.
         ColumnHeaders = new ObservableCollection<ICustomListViewHeader>();
         Util.SubscribeToObservableCollection<ObservableCollection<ICustomListViewHeader>, ICustomListViewHeader>(ColumnHeaders,
            OnColumnHeadersInsert,
            OnColumnHeadersRemove,
            OnColumnHeadersReplace,
            OnColumnHeadersMove,
            OnColumnHeadersReset);

         // The grid view gets a reference back to this control. Its Columns collection is the
         // visible result of the header pipeline.
         _gridView = new CustomGridView(this);
         View = _gridView;

         // The header context menu starts empty. HeaderMenuIsOpenChanged fills it again every time
         // it opens.
         ContextMenu listHeaderMenu = new ContextMenu();
         _gridView.ColumnHeaderContextMenu = listHeaderMenu;
         
         listHeaderMenu.Opened += HeaderMenuIsOpenChanged;

         // This subscription lets a column dragged to a new place in the header row be written
         // back into PermutatedHeaders.
         _gridView.Columns.CollectionChanged += GridViewColumns_CollectionChanged;

         // ItemsSource starts as the same object as Items. IsHierarchyOn relies on this identity
         // to tell flat mode from hierarchy mode.
         ItemsSource = Items;

         MinHeight = s_defaultMinHeight;
      }

      /// <summary>
      /// Rebuilds the control's context menu each time it opens. Elements supplied by
      /// CustomContextMenuOpening subscribers come first, then a separator, then the two grid-line
      /// toggles.
      /// </summary>
      void CustomListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
      {
         ContextMenu contextMenu = (sender as CustomListView).ContextMenu;
         contextMenu.Items.Clear();

         if (CustomContextMenuOpening != null)
         {
            // Subscribers add their menu elements to this list. When no element is added, the menu
            // holds only the grid-line items and gets no separator.
            var elements = new List<FrameworkElement>();
            CustomContextMenuOpening(elements);

            if (elements.Any())
            {
               foreach (var element in elements)
               {
                  contextMenu.Items.Add(element);

               }
               // A separator is appended only when the last supplied element is not one already.
               // For example, [A, Separator] stays as it is, while [A, B] becomes [A, B,
               // Separator] before the grid-line items.
               if (contextMenu.Items[contextMenu.Items.Count - 1] as System.Windows.Controls.Separator == null)
                  contextMenu.Items.Add(new System.Windows.Controls.Separator());
            }
         }

         contextMenu.Items.Add(verticalGridLinesMenuItem);
         contextMenu.Items.Add(horizontalGridLinesMenuItem);
         // The check marks are set from the current GridLinesVisibility, which may have been
         // changed from outside since the menu last opened.
         updateGridLinesMenuItems();
      }

      /// <summary>
      /// Hierarchy mode is detected only by identity: it counts as on whenever ItemsSource is any
      /// object other than Items.
      /// </summary>
      public bool IsHierarchyOn
      {
         get
         {
            return Items != ItemsSource;
         }
         set
         {
            if (IsHierarchyOn != value)
            {
               if (value)
               {
                  // Switching on wraps Items in a TreeLikeCollection and shows its Sorted view.
                  // Switching off drops the adapter and shows Items directly again.
                  TreeAdapter = new TreeLikeCollection<CustomListViewItem>(Items);
                  ItemsSource = TreeAdapter.Sorted;
               }
               else
               {
                  TreeAdapter = null;
                  ItemsSource = Items;
               }
               // The default collection view depends on ItemsSource, so a new view appears here
               // without any group descriptions. Clearing the remembered grouping makes
               // SyncGrouping, which runs inside SyncColumnsWithGridView, apply the grouping again
               // to the new view.
               _prevGroupHeaders = null;
               SyncColumnsWithGridView();
            }
         }
      }

      /// <summary>
      /// TreeAdapter is non-null only while IsHierarchyOn is true.
      /// </summary>
      public TreeLikeCollection <CustomListViewItem> TreeAdapter
      {
         get; private set;
      }

      /// <summary>
      /// Fills the header context menu when it opens. There is one checkable item per non-group
      /// header, in display order, with IsChecked bound to the header's IsVisible. Ticking an item
      /// therefore changes IsVisible, and Header_PropertyChanged turns that into a column change.
      /// </summary>
      private void HeaderMenuIsOpenChanged(object sender, EventArgs e)
      {
         ContextMenu contextMenu = (ContextMenu)sender;

         if (contextMenu.IsOpen)
         {
            ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;
            contextMenu.Items.Clear();

            // One Binding instance is reused for every item, because its source is each item's
            // DataContext, which is set to that item's header.
            Binding isVisibleBinding = new Binding("IsVisible");

            for (int i = 0, n = permutatedHeaders.Count; i < n; ++i)
            {
               ICustomListViewHeader header = permutatedHeaders[i];

               if (!header.IsGroup)
               {
                  MenuItem menuItem = new MenuItem();
                  menuItem.IsCheckable = true;

                  menuItem.DataContext = header;

                  // A header with an empty or blank ColumnName is listed by its ToolTip instead.
                  menuItem.Header = string.IsNullOrWhiteSpace(header.ColumnName) ? header.ToolTip : header.ColumnName;
                  // The menu stays open after a click, so several columns can be toggled in one
                  // opening.
                  menuItem.StaysOpenOnClick = true;

                  menuItem.SetBinding(MenuItem.IsCheckedProperty, isVisibleBinding);

                  contextMenu.Items.Add(menuItem);
               }
            }

            contextMenu.Items.Add(new Separator());

            // The last entry invokes ResetColumnsCommand with this control as its target. It has
            // no Header of its own, so it shows the command's text.
            contextMenu.Items.Add(
               new MenuItem
               {
                  Command = ResetColumnsCommand,
                  CommandTarget = this
               });
         }
      }

      /// <summary>
      /// Only Move actions are handled here. Moves made by SyncColumnsWithGridView itself raise
      /// _suppressGvMove and return early, so only user drags of column headers are written back to
      /// PermutatedHeaders.
      /// </summary>
      private void GridViewColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         if (e.Action == NotifyCollectionChangedAction.Move)
         {
            if (_suppressGvMove != 0)
               return;

            // A usable move carries exactly one item on each side and valid indices. Anything else
            // is logged and ignored.
            if (!(e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0 && e.OldItems != null && e.NewItems != null && e.NewItems.Count == 1 && e.OldItems.Count == 1))
            {
               Log.Error("GridViewColumns_CollectionChanged Invalid Argument");
               return;
            }

            // Each grid column's Header is the header object itself, set when the column was
            // created, so the column leads straight back to its header.
            ICustomListViewHeader header = (ICustomListViewHeader)((GridViewColumn)e.NewItems[0]).Header;
            int delta = e.NewStartingIndex - e.OldStartingIndex;

            ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;

            // Group and hidden headers have no GridView column, so the move delta is measured
            // between visible non-group columns. Those headers are taken out, the header is moved
            // by the same delta, and they are put back at their old indices.
            var groups = (from pair in permutatedHeaders.Select((h, i) => (h, i)) where pair.h.IsGroup || !pair.h.IsVisible orderby pair.i descending select pair).ToArray();
            // Removing in descending index order keeps the indices of headers still waiting to be
            // removed valid.
            foreach (var group in groups)
            {
               permutatedHeaders.RemoveAt(group.i);
            }

            // Example: PermutatedHeaders [A, G, B, C], where G is a group. The user drags C from
            // grid index 2 to 1, giving delta -1. Removing G leaves [A, B, C], the move gives [A,
            // C, B], and putting G back gives [A, G, C, B].
            int idxCurr = permutatedHeaders.IndexOf(header);
            permutatedHeaders.Move(idxCurr, idxCurr + delta);

            // Reversing the descending array puts headers back in ascending order of their old
            // indices, so each one lands at its old position.
            foreach (var group in groups.Reverse())
            {
               permutatedHeaders.Insert(group.i, group.h);
            }
         }
      }

      /// <summary>
      /// Returns the first ScrollContentPresenter found in the visual tree. Its ActualWidth is the
      /// width the columns are sized against.
      /// </summary>
      private ScrollContentPresenter GetContentPresenter(DependencyObject dp)
      {
         return Util.FindChildByTypeRecursive<ScrollContentPresenter>(dp);
      }

      /// <summary>
      /// Caches the content presenter and sizes the columns. Before this runs _cp is null, so
      /// RecalcColumns and the width check in ArrangeOverride do nothing. It also creates the
      /// grid-line menu items and a new ContextMenu for the control, replacing any menu assigned
      /// earlier.
      /// </summary>
      void CustomListView_Loaded(object sender, RoutedEventArgs e)
      {
         _cp = GetContentPresenter(this);

         RecalcColumns();

         verticalGridLinesMenuItem = new System.Windows.Controls.MenuItem()
         {
            Header = SelroLia.CAD.Presentation.Properties.Resources.StdCmd_VerticalLines,
            StaysOpenOnClick = true,
         };
         horizontalGridLinesMenuItem = new System.Windows.Controls.MenuItem()
         {
            Header = SelroLia.CAD.Presentation.Properties.Resources.StdCmd_HorizontalLines,
            StaysOpenOnClick = true,
         };

         verticalGridLinesMenuItem.Click += gridLinesMenuItemClicked;
         horizontalGridLinesMenuItem.Click += gridLinesMenuItemClicked;

         ContextMenu = new System.Windows.Controls.ContextMenu()
         {
            StaysOpen = true
         };

         ContextMenu.Items.Add(verticalGridLinesMenuItem);
         ContextMenu.Items.Add(horizontalGridLinesMenuItem);
      }

      /// <summary>
      /// Merges repeated requests into one: while a recalculation is queued, further calls return
      /// at once. The flag is cleared in finally, so an exception during recalculation does not
      /// block later requests. ApplicationIdle priority runs the work after pending layout and
      /// input.
      /// </summary>
      private void EnqueueRecalcColumns()
      {
         if (_pendingRecalc)
            return;

         _pendingRecalc = true;

         Dispatcher.InvokeAsync
         (
            delegate
            {
               try
               {
                  UpdateAvailableWidth();
                  RecalcColumns();

                  InvalidateMeasure();
               }
               finally
               {
                  _pendingRecalc = false;
               }
            },
            DispatcherPriority.ApplicationIdle
         );
      }

      /// <summary>
      /// Records whether the vertical scroll bar is shown and queues a column recalculation,
      /// because the bar changes the width left for the presenter.
      /// </summary>
      private void ComputedVerticalScrollBarVisibilityChangedHandler(object sender, EventArgs e)
      {
         var sv = (ScrollViewer)sender;

         _hasScroll = sv.ComputedVerticalScrollBarVisibility == Visibility.Visible;
         EnqueueRecalcColumns();
      }

      /// <summary>
      /// Reserves 10 pixels from the presenter width and never goes below zero. For example, a
      /// width of 300 gives 290, and a width of 6 gives 0. Before Loaded the available width is 0.
      /// </summary>
      private void UpdateAvailableWidth()
      {
         const double Correction = 10;

         if (_cp != null)
         {
            _availableWidth = Math.Max(_cp.ActualWidth - Correction, 0);
         }
         else
         {
            _availableWidth = 0;
         }
      }

      /// <summary>
      /// Widths are recomputed only when the arranged width changes by at least half a pixel, which
      /// keeps small layout changes from setting column widths over and over. The new widths use
      /// the presenter's ActualWidth; arrangeBounds only decides whether to recompute.
      /// </summary>
      protected override Size ArrangeOverride(Size arrangeBounds)
      {
         Size ret = base.ArrangeOverride(arrangeBounds);

         if (_cp != null)
         {
            double newWidth = arrangeBounds.Width;
            if (Math.Abs(newWidth - _prevWidth) >= 0.5)
            {
               _prevWidth = newWidth;

               UpdateAvailableWidth();

               RecalcColumns();
            }
         }

         return ret;
      }

      private static void OnAutoColumnWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var obj = (CustomListView)d;
      }

      /// <summary>
      /// Shared callback for GroupStyleProxy, NoCountGroupStyleProxy and IsGroupCountVisible. It
      /// picks the counted style when IsGroupCountVisible is true and the no-count style otherwise.
      /// The GroupStyle collection is cleared and refilled with that style only when its first
      /// entry is not already that style.
      /// </summary>
      private static void OnGroupStyleProxyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var obj = (CustomListView)d;

         GroupStyle needStyle = obj.IsGroupCountVisible ? obj.GroupStyleProxy : obj.NoCountGroupStyleProxy;

         GroupStyle group = obj.GroupStyle?.FirstOrDefault();
         if (group != needStyle)
         {
            obj.GroupStyle.Clear();
            obj.GroupStyle.Add(needStyle);
         }
      }

      /// <summary>
      /// MinHeight used when AdditionalMinHeight is zero, and set in the constructor.
      /// </summary>
      private static double s_defaultMinHeight = 40;

      /// <summary>
      /// A non-zero AdditionalMinHeight is added to a base of 30, so 20 gives a MinHeight of 50.
      /// Setting it back to 0 restores 40, not 30.
      /// </summary>
      private static void OnAdditionalMinHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         var obj = (CustomListView)d;

         if (obj.AdditionalMinHeight != 0)
         {
            // 30 - минимальный размер без дополнений
            obj.MinHeight = 30 + obj.AdditionalMinHeight;
         }
         else
         {
            obj.MinHeight = s_defaultMinHeight;
         }
      }

      /// <summary>
      /// Handles header changes by property name. A Weight change resizes the columns unless it was
      /// written by OnColumnWidthChanged for that same header. IsVisible, IsGroup and IsTree
      /// changes rebuild the grid columns, each under its own counter, so a nested notification of
      /// the same kind during the rebuild is ignored.
      /// </summary>
      private void Header_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (e.PropertyName == "Weight")
         {
            if (_suppressHeaderWeightBackUpdate != sender)
               RecalcColumns();
         }
         else if (e.PropertyName == "IsVisible")
         {
            if (_suppressIsVisibleUpdate == 0)
            {
               var header = (ICustomListViewHeader)sender;

               // Видимых колонок не осталось.
               if (!header.IsVisible)
               {
                  // This scan covers all headers, hidden or not, grouping or not, in declaration
                  // order, looking for any header still marked visible.
                  bool hasVisibleElements = false;

                  ObservableCollection<ICustomListViewHeader> headers = this.ColumnHeaders;
                  for (int i = 0, n = headers.Count; i < n; ++i)
                  {
                     if (headers[i].IsVisible)
                     {
                        hasVisibleElements = true;
                        break;
                     }
                  }

                  //
                  // Не допускаем ситуации когда все элементы становятся невидимыми.
                  // Делать попытку замещения.
                  //
                  if (!hasVisibleElements)
                  {
                     // Hiding the last visible header is undone at once. The counter makes the
                     // nested IsVisible notification skip the sync, and the return leaves the grid
                     // columns as they were.
                     try
                     {
                        ++_suppressIsVisibleUpdate;
                        header.IsVisible = true;
                     }
                     finally
                     {
                        --_suppressIsVisibleUpdate;
                     }

                     return;
                  }
               }

               // Syncing comes before recalculation so that proportional widths are computed over
               // the new set of grid columns.
               SyncColumnsWithGridView();
               RecalcColumns();
            }
         }
         else if (e.PropertyName == "IsGroup")
         {
            if (_suppressIsGroupUpdate == 0)
            {
               try
               {
                  ++_suppressIsGroupUpdate;
                  SyncColumnsWithGridView();
               }
               finally
               {
                  --_suppressIsGroupUpdate;
               }
            }
         }
         else if (e.PropertyName == "IsTree")
         {
            if (_suppressIsTreeUpdate == 0)
            {
               try
               {
                  ++_suppressIsTreeUpdate;
                  SyncColumnsWithGridView();
               }
               finally
               {
                  --_suppressIsTreeUpdate;
               }
            }
         }
      }

      /// <summary>
      /// Entry i is the ColumnHeaders index of the header shown at display position i. For example,
      /// ColumnHeaders [A, B, C] with PermutatedHeaders [C, A, B] gives [2, 0, 1]. The insert,
      /// remove and replace handlers keep both collections the same length.
      /// </summary>
      public IList<int> ColumnOrder
      {
         get
         {
            ObservableCollection<ICustomListViewHeader> headers = ColumnHeaders;
            ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;

            int n = headers.Count;

            var result = new List<int>(n);

            for (int i = 0; i < n; ++i)
            {
               result.Add(headers.IndexOf(permutatedHeaders[i]));
            }

            return result;
         }
         // Applies an order in the getter's format by moving headers into place one position at a
         // time. Entries past the header count are ignored, and a header currently beyond position
         // n is not moved. Example: with PermutatedHeaders [A, B, C] and value [2, 0, 1], step 0
         // moves C from 2 to 0, giving [C, A, B], and steps 1 and 2 find A and B already in place.
         set
         {
            // чтобы не изменилась ссылка на объекты в списке, поэтому Move, не Clear.
            ObservableCollection<ICustomListViewHeader> headers = ColumnHeaders;
            ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;

            for (int i = 0, n = Math.Min(value.Count, headers.Count); i < n; ++i)
            {
               int j = permutatedHeaders.IndexOf(headers[value[i]]);
               if (j >= 0 && j != i && j < n)
               {
                  permutatedHeaders.Move(j, i);
               }
            }

            SyncColumnsWithGridView();
         }
      }

      //
      // Копирует state из списка колонок в _gridView.Columns.
      // Делает перемещения, удаления, вставки.
      //
      private void SyncColumnsWithGridView()
      {
         ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;
         GridViewColumnCollection gridViewColumns = _gridView.Columns;

         //
         // Удаление колонок, которые невидимы.
         //
         for (int i = gridViewColumns.Count - 1; i >= 0; --i)
         {
            var header = (ICustomListViewHeader)gridViewColumns[i].Header;
            if (!header.IsVisible || header.IsGroup || permutatedHeaders.IndexOf(header) < 0)
            {
               gridViewColumns.RemoveAt(i);
            }
         }

         // k counts the visible non-group headers seen so far, which is the grid position the
         // current one must take. For example, [A hidden, B, G group, C] puts B at 0 and C at 1.
         int k = 0;

         //
         // Вставки новых, перемещения существующих.
         //
         for (int j = 0, n = permutatedHeaders.Count; j < n; ++j)
         {
            ICustomListViewHeader header = permutatedHeaders[j];

            // Анализируем только видимые колонки
            if (header.IsVisible)
            {
               // Анализируем только не группирующие колонки
               if (!header.IsGroup)
               {
                  int idxCurr = GetIndexInGridView(header);

                  // Tree headers get the TreeCellTemplate binding and all other headers get the
                  // CellTemplate binding. The check below swaps the binding on existing columns
                  // when IsTree changes.
                  Binding cellTemplateBinding = header.IsTree ? _treeCellTemplateBinding : _cellTemplateBinding;

                  if (idxCurr >= 0)
                  {
                     // Обновление CellTemplate (если невидима перемещается/удаляется) )
                     if (System.Windows.Data.BindingOperations.GetBinding(gridViewColumns[idxCurr], GridViewColumn.CellTemplateProperty) != cellTemplateBinding)
                     {
                        BindingOperations.SetBinding(gridViewColumns[idxCurr], GridViewColumn.CellTemplateProperty, cellTemplateBinding);
                     }

                     // Перемещение в новое положение
                     if (idxCurr != k)
                     {
                        // Raising the counter makes GridViewColumns_CollectionChanged ignore this
                        // move, so it is not written back into PermutatedHeaders a second time.
                        ++_suppressGvMove;

                        try
                        {
                           gridViewColumns.Move(idxCurr, k);
                        }
                        finally
                        {
                           --_suppressGvMove;
                        }
                     }
                  }
                  else
                  {
                     // A new column shares the control's template bindings and carries the header
                     // object as its Header, which is how GetIndexInGridView and the cell-index
                     // helpers map columns back to headers.
                     var newGridViewColumn = new CustomGridViewColumn();

                     BindingOperations.SetBinding(newGridViewColumn, GridViewColumn.HeaderTemplateProperty, _columnHeaderTemplateBinding);
                     BindingOperations.SetBinding(newGridViewColumn, GridViewColumn.CellTemplateProperty, cellTemplateBinding);
                     ((INotifyPropertyChanged)newGridViewColumn).PropertyChanged += (s, e) => { if (e.PropertyName == nameof(GridViewColumn.Width)) OnColumnWidthChanged(s, e); };

                     newGridViewColumn.Header = header;
                     gridViewColumns.Insert(k, newGridViewColumn);
                  }

                  ++k;
               }
            }
         }

         // Применяем все колонки группировки к CollectionView в списке. 
         SyncGrouping();
      }

      /// <summary>
      /// Groups the default view of ItemsSource with one PropertyGroupDescription per grouping
      /// header, in ColumnHeaders order rather than display order, using each item's
      /// Columns[i].Text. Descriptions are rebuilt only when the list of grouping indices differs
      /// from the one last applied. When there is no default view, the method returns without
      /// recording anything.
      /// </summary>
      private void SyncGrouping()
      {
         CollectionView cv = (CollectionView)CollectionViewSource.GetDefaultView(ItemsSource);

         if (cv == null)
            return;

         List<int> indices = new List<int>();
         int i = 0;
         foreach (ICustomListViewHeader header in ColumnHeaders)
         {
            if (header.IsGroup)
            {
               indices.Add(i);
            }
            ++i;
         }

         if (!AreCollectionsEqual(indices, _prevGroupHeaders))
         {
            cv.GroupDescriptions.Clear();
            foreach (var index in indices)
            {
               var groupDescription = new PropertyGroupDescription("Columns[" + index + "].Text");
               cv.GroupDescriptions.Add(groupDescription);
            }
         }

         _prevGroupHeaders = indices;
      }

      /// <summary>
      /// The same reference, including two nulls, counts as equal. Otherwise the counts are
      /// compared and then the elements pairwise with Equals. Example: [0, 2] and [0, 2] are equal,
      /// while null and an empty list are not, so the first sync after _prevGroupHeaders is cleared
      /// always rebuilds the descriptions.
      /// </summary>
      private static bool AreCollectionsEqual<T>(ICollection<T> left, ICollection<T> right)
      {
         if (left == right)
            return true;

         if (left == null && right != null)
            return false;

         if (left != null && right == null)
            return false;

         if (left.Count != right.Count)
            return false;

         using (var it0 = left.GetEnumerator())
         using (var it1 = right.GetEnumerator())
         {
            while (it0.MoveNext() && it1.MoveNext())
            {
               if (!it0.Current.Equals(it1.Current))
                  return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Writes a width change back into its header. For a proportional header the new weight is
      /// the width divided by the proportional width, so 150 of 450 pixels gives about 0.33. A
      /// fixed header (negative weight) is set back to its fixed width. Changes made through
      /// UpdateColumnWidth are skipped via _suppressed, and columns no longer in the grid are
      /// ignored.
      /// </summary>
      private void OnColumnWidthChanged(object sender, EventArgs e)
      {
         GridViewColumn gridViewColumn = (GridViewColumn)sender;

         if (_suppressed != gridViewColumn)
         {
            ICustomListViewHeader header = (ICustomListViewHeader)gridViewColumn.Header;
            if (_gridView.Columns.IndexOf(gridViewColumn) < 0)
               return;

            try
            {
               // While this field holds the header, Header_PropertyChanged skips the recalculation
               // its own Weight assignment would otherwise trigger.
               _suppressHeaderWeightBackUpdate = (ICustomListViewHeader)gridViewColumn.Header;

               if (header.Weight >= 0)
               {
                  double availableWidth = GetAvailableWidthForProportionalColumns();

                  double newWidth = gridViewColumn.Width;

                  double weight = newWidth / availableWidth;
                  header.Weight = weight;
               }
               else
               {
                  UpdateColumnWidth(gridViewColumn, -header.Weight);
               }
            }
            finally
            {
               _suppressHeaderWeightBackUpdate = null;
            }
         }
      }

      /// <summary>
      /// Converts a ColumnHeaders index to a grid position, returning -1 when the index is out of
      /// range or the header has no grid column.
      /// </summary>
      private int GetIndexInGridView(int indexInColumnHeaders)
      {
         if (indexInColumnHeaders >= 0 && indexInColumnHeaders < ColumnHeaders.Count)
            return GetIndexInGridView(ColumnHeaders[indexInColumnHeaders]);

         return -1;
      }

      /// <summary>
      /// Matches by header reference. Hidden and grouping headers have no grid column, so they give
      /// -1.
      /// </summary>
      private int GetIndexInGridView(ICustomListViewHeader header)
      {
         GridViewColumnCollection columns = _gridView.Columns;
         for (int i = 0, n = columns.Count; i < n; ++i)
         {
            if (columns[i].Header == header)
               return i;
         }
         return -1;
      }

      private void DetachHeader(ICustomListViewHeader header)
      {
         if (header is INotifyPropertyChanged header2)
         {
            header2.PropertyChanged -= Header_PropertyChanged;
         }
      }

      /// <summary>
      /// Detaching first means a header attached twice still has only one handler, so each change
      /// is handled once.
      /// </summary>
      private void AttachHeader(ICustomListViewHeader header)
      {
         DetachHeader(header);

         if (header is INotifyPropertyChanged header2)
         {
            header2.PropertyChanged += Header_PropertyChanged;
         }
      }

      /// <summary>
      /// The new header takes the same index in PermutatedHeaders that it got in ColumnHeaders. A
      /// hidden header adds no column, so syncing is skipped for it.
      /// </summary>
      private void OnColumnHeadersInsert(ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader header)
      {
         PermutatedHeaders.Insert(index, header);
         if (header.IsVisible)
            SyncColumnsWithGridView();

         AttachHeader(header);
      }

      /// <summary>
      /// The header is detached first so it raises no further notifications here. Syncing is
      /// skipped when the header was hidden, since it had no column.
      /// </summary>
      private void OnColumnHeadersRemove(ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader header)
      {
         DetachHeader(header);

         PermutatedHeaders.Remove(header);
         if (header.IsVisible)
            SyncColumnsWithGridView();
      }

      /// <summary>
      /// The new header takes over the old header's display position, not its declaration index.
      /// </summary>
      private void OnColumnHeadersReplace(ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader headerOld, ICustomListViewHeader headerNew)
      {
         DetachHeader(headerOld);
         ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;
         permutatedHeaders[permutatedHeaders.IndexOf(headerOld)] = headerNew;
         SyncColumnsWithGridView();
         AttachHeader(headerNew);
      }

      private void OnColumnHeadersMove(ObservableCollection<ICustomListViewHeader> collection, int indexOld, int indexNew, ICustomListViewHeader header)
      {
      }

      /// <summary>
      /// Detaches every tracked header, then empties both PermutatedHeaders and the grid columns,
      /// so the next inserts start from an empty display order.
      /// </summary>
      private void OnColumnHeadersReset(ObservableCollection<ICustomListViewHeader> collection)
      {
         ObservableCollection<ICustomListViewHeader> permutatedHeaders = PermutatedHeaders;

         int n = PermutatedHeaders.Count;
         for (int i = 0; i < n; ++i)
         {
            DetachHeader(permutatedHeaders[i]);
         }

         permutatedHeaders.Clear();
         _gridView.Columns.Clear();
      }

      protected override Size MeasureOverride(Size constraint)
      {
         Size measureSize = base.MeasureOverride(constraint);
         return new Size();
      }

      /// <summary>
      /// Once this is set, queued highlight callbacks do nothing, including leaving
      /// _pendingHighlightUpdate set, so no further highlight updates are queued.
      /// </summary>
      public void NotifyAboutToDestroy()
      {
         _destroyed = true;
      }

      public event Action<int> HighlightChanged;

      /// <summary>
      /// Index in Items of the row under the mouse, or -1 when there is none.
      /// </summary>
      private int _lastMouseEnterIndex = -1;

      /// <summary>
      /// Merges highlight notifications into one dispatcher callback at Background priority. The
      /// callback reads _lastMouseEnterIndex when it runs, so a quick leave and enter reports only
      /// the final index. Nothing is queued while HighlightChanged has no subscribers.
      /// </summary>
      private void UpdateHighlightedElement()
      {
         if (!_pendingHighlightUpdate && HighlightChanged != null)
         {
            _pendingHighlightUpdate = true;

            Dispatcher.InvokeAsync(() =>
            {
               if (!_destroyed)
               {
                  _pendingHighlightUpdate = false;

                  HighlightChanged?.Invoke(_lastMouseEnterIndex);
               }
            }, DispatcherPriority.Background);
         }
      }

      internal void ListViewItem_MouseEnter(ListViewItem item, MouseEventArgs e)
      {
         // The index is taken in Items, not in the displayed order. It is -1 when the row's
         // DataContext is not an item of Items.
         _lastMouseEnterIndex = this.Items?.IndexOf(item.DataContext as CustomListViewItem) ?? -1;
         UpdateHighlightedElement();
      }

      internal void ListViewItem_MouseLeave(ListViewItem item, MouseEventArgs e)
      {
         // The index is cleared only when the row being left is the one recorded, so a late leave
         // from an old row does not erase a newer entry.
         if (_lastMouseEnterIndex == this.Items?.IndexOf(item.DataContext as CustomListViewItem))
         {
            _lastMouseEnterIndex = -1;
         }
         UpdateHighlightedElement();
      }

   }
}

namespace SelroLia.CAD.Presentation.StdCmd
{
   using System;
   using System.ComponentModel;
   using System.Collections;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.Linq;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Text;
   using System.Windows;
   using System.Windows.Input;
   using System.Windows.Media;
   using System.Windows.Controls;
   using System.Windows.Data;
   using System.Windows.Threading;
   using Xceed.Wpf.Toolkit.PropertyGrid;
   using Presentation.Properties;

   public partial class CustomListView : ListView
   {
      /// <summary>
      /// Arranged width that last triggered a recalculation in ArrangeOverride.
      /// </summary>
      private double _prevWidth;
      /// <summary>
      /// Content presenter found in Loaded. While it is null, column sizing is skipped.
      /// </summary>
      private ScrollContentPresenter _cp;

      internal CustomGridView _gridView;

      private Binding _columnHeaderTemplateBinding;
      private Binding _cellTemplateBinding;
      private Binding _treeCellTemplateBinding;

      /// <summary>
      /// Column whose width UpdateColumnWidth is setting; OnColumnWidthChanged ignores changes on
      /// it.
      /// </summary>
      private GridViewColumn _suppressed;

      /// <summary>
      /// Presenter width minus the correction, shared by all proportional columns before fixed
      /// widths are subtracted.
      /// </summary>
      private double _availableWidth;
      private bool _hasScroll;

      /// <summary>
      /// True while a recalculation from EnqueueRecalcColumns is queued.
      /// </summary>
      private bool _pendingRecalc;
      private bool _destroyed;
      /// <summary>
      /// Greater than zero while SyncColumnsWithGridView moves grid columns itself.
      /// </summary>
      private int _suppressGvMove;

      /// <summary>
      /// Header whose Weight is being written from a user resize.
      /// </summary>
      private ICustomListViewHeader _suppressHeaderWeightBackUpdate;
      /// <summary>
      /// Counters that stop Header_PropertyChanged from handling the same property again while it
      /// is handling it.
      /// </summary>
      private int _suppressIsVisibleUpdate;
      private int _suppressIsGroupUpdate;
      private int _suppressIsTreeUpdate;

      /// <summary>
      /// True while a highlight callback is queued.
      /// </summary>
      private bool _pendingHighlightUpdate;

      //
      // Типы колонок и списка данных.
      //
      protected static readonly DependencyPropertyKey ColumnHeadersPropertyKey = DependencyProperty.RegisterReadOnly(
         "ColumnHeaders",
         typeof(ObservableCollection<ICustomListViewHeader>),
         typeof(CustomListView),
         new PropertyMetadata(null));

      /// <summary>
      /// Read-only to callers, because only this class and derived classes can set the value
      /// through the key.
      /// </summary>
      public static readonly DependencyProperty ColumnHeadersProperty = ColumnHeadersPropertyKey.DependencyProperty;

      public ObservableCollection<ICustomListViewHeader> ColumnHeaders
      {
         get { return (ObservableCollection<ICustomListViewHeader>)GetValue(ColumnHeadersProperty); }
         protected set { SetValue(ColumnHeadersPropertyKey, value); }
      }

      /// <summary>
      /// Bound into the HeaderTemplate of every generated grid column.
      /// </summary>
      public static readonly DependencyProperty ColumnHeaderTemplateProperty = DependencyProperty.Register(
         "ColumnHeaderTemplate",
         typeof(DataTemplate),
         typeof(CustomListView),
         new PropertyMetadata(null));

      public DataTemplate ColumnHeaderTemplate
      {
         get { return (DataTemplate)GetValue(ColumnHeaderTemplateProperty); }
         set { SetValue(ColumnHeaderTemplateProperty, value); }
      }

      /// <summary>
      /// Group style used when IsGroupCountVisible is true.
      /// </summary>
      public static readonly DependencyProperty GroupStyleProxyProperty = DependencyProperty.Register(
         "GroupStyleProxy",
         typeof(GroupStyle),
         typeof(CustomListView),
         new PropertyMetadata(null, OnGroupStyleProxyChanged));

      public GroupStyle GroupStyleProxy
      {
         get { return (GroupStyle)GetValue(GroupStyleProxyProperty); }
         set { SetValue(GroupStyleProxyProperty, value); }
      }

      /// <summary>
      /// Group style used when IsGroupCountVisible is false.
      /// </summary>
      public static readonly DependencyProperty NoCountGroupStyleProxyProperty = DependencyProperty.Register(
        "NoCountGroupStyleProxy",
        typeof(GroupStyle),
        typeof(CustomListView),
        new PropertyMetadata(null, OnGroupStyleProxyChanged));

      public GroupStyle NoCountGroupStyleProxy
      {
         get { return (GroupStyle)GetValue(NoCountGroupStyleProxyProperty); }
         set { SetValue(NoCountGroupStyleProxyProperty, value); }
      }

      /// <summary>
      /// Cell template bound into columns of headers whose IsTree is false.
      /// </summary>
      public static readonly DependencyProperty CellTemplateProperty = DependencyProperty.Register(
         "CellTemplate",
         typeof(DataTemplate),
         typeof(CustomListView),
         new PropertyMetadata(null));

      public DataTemplate CellTemplate
      {
         get { return (DataTemplate)GetValue(CellTemplateProperty); }
         set { SetValue(CellTemplateProperty, value); }
      }

      /// <summary>
      /// Cell template bound into columns of headers whose IsTree is true.
      /// </summary>
      public static readonly DependencyProperty TreeCellTemplateProperty = DependencyProperty.Register(
         "TreeCellTemplate",
         typeof(DataTemplate),
         typeof(CustomListView),
         new PropertyMetadata(null));

      public DataTemplate TreeCellTemplate
      {
         get { return (DataTemplate)GetValue(TreeCellTemplateProperty); }
         set { SetValue(TreeCellTemplateProperty, value); }
      }

      //
      // Offs
      //
      public static readonly DependencyProperty AutoColumnWidthProperty = DependencyProperty.Register(
         "AutoColumnWidth",
         typeof(bool),
         typeof(CustomListView),
         new PropertyMetadata(false, OnAutoColumnWidthChanged));

      public bool AutoColumnWidth
      {
         get { return (bool)GetValue(AutoColumnWidthProperty); }
         set { SetValue(AutoColumnWidthProperty, value); }
      }

      /// <summary>
      /// Defaults to true. A change makes OnGroupStyleProxyChanged pick between the two group style
      /// proxies.
      /// </summary>
      public static readonly DependencyProperty IsGroupCountVisibleProperty = DependencyProperty.Register(
         "IsGroupCountVisible",
         typeof(bool),
         typeof(CustomListView),
         new PropertyMetadata(true, OnGroupStyleProxyChanged));

      public bool IsGroupCountVisible
      {
         get { return (bool)GetValue(IsGroupCountVisibleProperty); }
         set { SetValue(IsGroupCountVisibleProperty, value); }
      }

      //
      // CR12850 
      //
      public static readonly DependencyProperty GridVerticalBrushProperty = DependencyProperty.Register(
        "GridVerticalBrush",
        typeof(Brush),
        typeof(CustomListView),
        new PropertyMetadata(Brushes.Transparent));

      public Brush GridHorizontalBrush
      {
         get { return GetValue(GridHorizontalBrushProperty) as Brush; }
         set { SetValue(GridHorizontalBrushProperty, value); }
      }

      public static readonly DependencyProperty GridHorizontalBrushProperty = DependencyProperty.Register(
        "GridHorizontalBrush",
        typeof(Brush),
        typeof(CustomListView),
        new PropertyMetadata(Brushes.Transparent));

      public Brush GridVerticalBrush
      {
         get { return GetValue(GridVerticalBrushProperty) as Brush; }
         set { SetValue(GridVerticalBrushProperty, value); }
      }

      /// <summary>
      /// Backing field for GridLinesVisibility. It starts as None, so both brushes start
      /// transparent.
      /// </summary>
      private DataGridGridLinesVisibility _gridLinesVisiblity = DataGridGridLinesVisibility.None;

      /// <summary>
      /// Setting the same value does nothing. Otherwise each direction's brush becomes a new light
      /// gray brush or transparent: All turns both on, None turns both off, and Vertical or
      /// Horizontal turns on one.
      /// </summary>
      public DataGridGridLinesVisibility GridLinesVisibility
      {
         get
         {
            return _gridLinesVisiblity;
         }
         set
         {
            if (_gridLinesVisiblity != value)
            {
               _gridLinesVisiblity = value;

               bool horizontal = (_gridLinesVisiblity == DataGridGridLinesVisibility.All) ||
                                 (_gridLinesVisiblity == DataGridGridLinesVisibility.Horizontal);

               bool vertical = (_gridLinesVisiblity == DataGridGridLinesVisibility.All) ||
                               (_gridLinesVisiblity == DataGridGridLinesVisibility.Vertical);

               GridHorizontalBrush = (horizontal) ? new SolidColorBrush(Colors.LightGray) : Brushes.Transparent;
               GridVerticalBrush = (vertical) ? new SolidColorBrush(Colors.LightGray) : Brushes.Transparent;
            }
         }
      }

      public event Action<DataGridGridLinesVisibility> GridLinesChanged;
      /// <summary>
      /// Raised each time the control's context menu opens, with a list that subscribers fill with
      /// FrameworkElement entries.
      /// </summary>
      public event Action<IList> CustomContextMenuOpening;

      /// <summary>
      /// Sets the two menu check marks from GridLinesVisibility, with All checking both.
      /// </summary>
      private void updateGridLinesMenuItems()
      {
         DataGridGridLinesVisibility visiblity = GridLinesVisibility;
         verticalGridLinesMenuItem.IsChecked = visiblity == DataGridGridLinesVisibility.All || visiblity == DataGridGridLinesVisibility.Vertical;
         horizontalGridLinesMenuItem.IsChecked = visiblity == DataGridGridLinesVisibility.All || visiblity == DataGridGridLinesVisibility.Horizontal;
      }

      /// <summary>
      /// Flips the clicked item, derives the combined state and raises GridLinesChanged. For
      /// example, vertical checked and then horizontal clicked gives All. The check marks are then
      /// reset from GridLinesVisibility, so they keep the new state only if a subscriber applied
      /// it.
      /// </summary>
      private void gridLinesMenuItemClicked(object sender, RoutedEventArgs e)
      {
         (sender as MenuItem).IsChecked = !(sender as MenuItem).IsChecked;

         DataGridGridLinesVisibility visiblity = DataGridGridLinesVisibility.None;

         if (verticalGridLinesMenuItem.IsChecked && horizontalGridLinesMenuItem.IsChecked)
         {
            visiblity = DataGridGridLinesVisibility.All;
         }
         else if (verticalGridLinesMenuItem.IsChecked)
         {
            visiblity = DataGridGridLinesVisibility.Vertical;
         }
         else if (horizontalGridLinesMenuItem.IsChecked)
         {
            visiblity = DataGridGridLinesVisibility.Horizontal;
         }

         this.GridLinesChanged?.Invoke(visiblity);

         updateGridLinesMenuItems();
      }

      public static readonly DependencyProperty IsAllowCellSelectionProperty =
            DependencyProperty.Register("IsAllowCellSelection", typeof(bool), typeof(CustomListView), new PropertyMetadata(false));

      public bool IsAllowCellSelection
      {
         get { return (bool)GetValue(IsAllowCellSelectionProperty); }
         set { SetValue(IsAllowCellSelectionProperty, value); }
      }

      /// <summary>
      /// Extra minimum height on top of a base of 30. Zero means MinHeight goes back to the default
      /// of 40.
      /// </summary>
      public static readonly DependencyProperty AdditionalMinHeightProperty = DependencyProperty.Register(
         "AdditionalMinHeight",
         typeof(double),
         typeof(CustomListView),
         new PropertyMetadata(0.0, OnAdditionalMinHeightChanged));

      public double AdditionalMinHeight
      {
         get { return (double)GetValue(AdditionalMinHeightProperty); }
         set { SetValue(AdditionalMinHeightProperty, value); }
      }

      /// <summary>
      /// Routed command whose text comes from resources. The last entry of the header menu invokes
      /// it with this control as its target.
      /// </summary>
      public static readonly RoutedUICommand ResetColumnsCommand =
         new RoutedUICommand(
            NativeResources.GetString("StdCmd.ListControl.ResetColumns"),
            "ResetColumns",
            typeof(CustomListView));

      /// <summary>
      /// Overrides the default style key so that a theme style keyed to CustomListView is used
      /// instead of the ListView style.
      /// </summary>
      static CustomListView()
      {
         FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
            typeof(CustomListView),
            new FrameworkPropertyMetadata(typeof(CustomListView)));
      }

      //
      // Работа с колонками.
      //
      // _gridView.Columns предствтавляет массив колонок, который соответсвует
      // видимым колонкам с учетом Visibility (колонки Visibility == Collapsed отсутствуют).
      //
      // ColumnHeaders представляет массив колонок, который соответствует
      // всем колонкам (независимо от Visibility).
      //
      // PermutatedHeaders соответствует ColumnHeaders и GridView.Columns, но порядок
      // колонок может отличаться (могли меняться местами).
      //

      private ObservableCollection<ICustomListViewHeader> PermutatedHeaders
      {
         get;
      } = new ObservableCollection<ICustomListViewHeader>();

      public ObservableCollectionEx<CustomListViewItem> Items
      {
         // This property hides ItemsControl.Items. Inside this class, Items always means this
         // collection, and selection and highlight indexes refer to it.
         get;
         private set;
      } = new ObservableCollectionEx<CustomListViewItem>();

      //
      // Возвращает возможное смещение ячейки в строке для выбранных col.
      //
      // Необходимо при выбранной ячейке, когда удаляются колонки в GridView.Columns.
      //
      internal int GetCellViewChildIndexByCellIndex(int col)
      {
         // Walks the grid positions and returns the CellHolder index of the first column whose
         // header has ColumnHeaders index col. It returns -1 when that header has no grid column.
         int igv = -1;
         foreach (var gridViewColumn in _gridView.Columns)
         {
            ++igv;
            if (GetCellIndexFromGridViewIndex(igv) == col)
            {
               return CellHolder.GetActualIndex(gridViewColumn);
            }
         }
         return -1;
      }

      //
      // Возвращает индекс "визуально" ячейки для колонки под номером igv в _gridView.Columns.
      //
      // Необходимо при выбранной ячейке, когда пользователь может переупорядочивать колонки местами.
      //
      internal int GetCellIndexFromGridViewIndex(int igv)
      {
         // Example: ColumnHeaders [A, B, C] with grid columns [C, A]; igv 0 gives 2, igv 1 gives
         // 0, and igv 2 gives -1.
         GridViewColumnCollection columns = _gridView.Columns;
         if (igv >= columns.Count)
            return -1;
         return ColumnHeaders.IndexOf((ICustomListViewHeader)columns[igv].Header);
      }

      /// <summary>
      /// Sets a column width while _suppressed keeps OnColumnWidthChanged from turning it into a
      /// weight.
      /// </summary>
      private void UpdateColumnWidth(GridViewColumn column, double width)
      {
         try
         {
            _suppressed = column;

            // When a column is already auto-sized (NaN) and NaN is asked for again, it is first
            // pinned to its actual width. The final NaN assignment is then a real change, and the
            // column sizes itself again.
            if (double.IsNaN(width) && double.IsNaN(column.Width))
            {
               column.Width = column.ActualWidth;
            }
            column.Width = width;
         }
         finally
         {
            _suppressed = null;
         }
      }

      //
      // Выбранные элементы и ячейки.
      //
      // Пользовательский вид на выбранные элементы. Неизменен для режимов Single и Extended!
      //
      public IList<int> SelectedIndexes
      {
         // Indexes refer to Items, not to the displayed order in hierarchy mode. In Single mode,
         // no selected item gives an empty list.
         get
         {
            //
            // Возвращает временный список, в который добавляются позиции уже выбранных элементов.
            //
            var result = new List<int>();

            //
            // Сборщик данных значений.
            //
            Action<object> visit = delegate (object item)
            {
               if (item is CustomListViewItem element)
               {
                  //
                  // Ожидается, что элемент имеет родителя. Если нет, то в данном случае
                  // выбор невозможен..
                  //
                  int index = Items.IndexOf(element);
                  if (index >= 0)
                  {
                     result.Add(index);
                  }
               }
            };

            //
            // Обработка выборки.
            //
            if (SelectionMode == SelectionMode.Single)
            {
               //
               // В случае Single выбирается всегда seletedItem.
               //
               visit(SelectedItem);
            }
            else
            {
               //
               // Извлечение выбранных элементов.
               //
               foreach (CustomListViewItem item in SelectedItems.OfType<CustomListViewItem>())
               {
                  visit(item);
               }
            }

            return result;
         }
         set
         {
            if (SelectionMode == SelectionMode.Single)
            {
               //
               // Выбирается первый элемент, либо null, если его нет.
               //
               if (value.Count > 0)
               {
                  // ElementAtOrDefault returns null for a negative or too-large index, which
                  // clears the selection.
                  SelectedItem = Items.ElementAtOrDefault(value[0]);
               }
               else
               {
                  SelectedItem = null;
               }
            }
            else
            {
               //
               // Перед добавлениями сбрасываются все выделения.
               //
               SelectedItems.Clear();

               //
               // Выполнение выделение.
               //
               foreach (int index in value)
               {
                  // Indexes outside Items are skipped.
                  if (index >= 0 && index < Items.Count)
                  {
                     SelectedItems.Add(Items[index]);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Reports one cell per selected row: the row's index in Items and that item's own
      /// SelectedCellIndex.
      /// </summary>
      public IList<CellInfo> SelectedCells
      {
         get
         {
            var result = new List<CellInfo>();

            if (SelectionMode == SelectionMode.Single)
            {
               CellInfo ci = new CellInfo();
               if (SelectedItem is CustomListViewItem element)
               {
                  ci.Row = Items.IndexOf(element);
                  ci.Column = element.SelectedCellIndex;
                  result.Add(ci);
               }
            }
            else
            {
               foreach (CustomListViewItem element in SelectedItems.OfType<CustomListViewItem>())
               {
                  result.Add(new CellInfo { Row = Items.IndexOf(element), Column = element.SelectedCellIndex });
               }
            }

            return result;
         }
         set
         {
            if (SelectionMode == SelectionMode.Single)
            {
               //
               // Выбирается первый элемент, либо null, если его нет.
               //
               if (value.Count > 0)
               {
                  // When the row index is invalid, item is null, no cell index is written and the
                  // selection is cleared.
                  CustomListViewItem item = Items.ElementAtOrDefault(value[0].Row);
                  if (item != null)
                  {
                     item.SelectedCellIndex = value[0].Column;
                  }

                  SelectedItem = item;
               }
               else
               {
                  SelectedItem = null;
               }
            }
            else
            {
               //
               // Перед добавлениями сбрасываются все выделения.
               //
               SelectedItems.Clear();

               //
               // Выполнение выделение.
               //
               foreach (CellInfo ci in value)
               {
                  if (ci.Row >= 0 && ci.Row < Items.Count)
                  {
                     CustomListViewItem item = Items[ci.Row];
                     // The cell index is written to the item before it is added to the selection.
                     item.SelectedCellIndex = ci.Column;
                     this.SelectedItems.Add(item);
                  }
               }
            }
         }
      }

      //
      // Требуется, чтобы не вводить лишних зависимостей.
      //
      public void ScrollIndexIntoView(int index)
      {
         // Indexes outside Items are ignored.
         if (index >= 0 && index < Items.Count)
         {
            ScrollIntoView(Items[index]);
         }
      }

      protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
      {
         base.OnItemsChanged(e);
      }
   }
}

namespace SelroLia.CAD.Presentation.StdCmd
{
   using System;
   using System.ComponentModel;
   using System.Collections;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.Linq;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Text;
   using System.Windows;
   using System.Windows.Input;
   using System.Windows.Media;
   using System.Windows.Controls;
   using System.Windows.Data;
   using System.Windows.Threading;
   using Xceed.Wpf.Toolkit.PropertyGrid;
   using Presentation.Properties;

   public partial class CustomListView : ListView
   {
      /// <summary>
      /// Created in Loaded; the context menu refers to these same two instances every time it
      /// opens.
      /// </summary>
      private MenuItem verticalGridLinesMenuItem;
      private MenuItem horizontalGridLinesMenuItem;

      private Visibility _columnsHeaderVisibility;
      /// <summary>
      /// Stays true until the header row presenter has actually received the stored visibility.
      /// </summary>
      private bool _columnsHeaderVisibilityPending;

      /// <summary>
      /// Starts as Visible, the enum's zero value. A new value is stored and applied at once; if
      /// the header row presenter does not exist yet, the pending flag stays set and
      /// OnApplyTemplate retries.
      /// </summary>
      public Visibility ColumnsHeaderVisibility
      {
         get
         {
            return _columnsHeaderVisibility;
         }
         set
         {
            if (value != _columnsHeaderVisibility)
            {
               _columnsHeaderVisibility = value;
               _columnsHeaderVisibilityPending = true;

               DoSetColumnsHeaderVisibility();
            }
         }
      }

      private void DoSetColumnsHeaderVisibility()
      {
         try
         {
            var visibility = _columnsHeaderVisibility;

            // The header row presenter is read through GridView's non-public HeaderRowPresenter
            // property by reflection. Any exception is logged rather than thrown.
            var mi = _gridView.GetType().GetProperty("HeaderRowPresenter", BindingFlags.Instance | BindingFlags.NonPublic);
            var headerPresenter = mi?.GetValue(_gridView) as GridViewHeaderRowPresenter;
            if (headerPresenter != null)
            {
               headerPresenter.Visibility = visibility;
               _columnsHeaderVisibilityPending = false;
            }
         }
         catch (Exception ex)
         {
            Log.Write(Log.Severity.Error, ex.ToString());
         }
      }

      //
      // Если перед Show установить ColumnsHeaderVisibility.Hidden, то активируется баг GridViewHeaderRowPresenter, 
      // при котором не работает скролл вправо. Настройка видимости обходится через события Loaded и TEMPLATE_APPLIED.
      //
      private void DoSetColumnsHeaderVisibilityDelayed()
      {
         // Send is the highest dispatcher priority, so the retry runs ahead of other queued work
         // once the current call returns.
         Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(DoSetColumnsHeaderVisibility));
      }

      public override void OnApplyTemplate()
      {
         base.OnApplyTemplate();

         // Retries only when an earlier attempt could not reach the header row presenter.
         if (_columnsHeaderVisibilityPending)
         {
            DoSetColumnsHeaderVisibilityDelayed();
         }
      }

      /// <summary>
      /// True while a group refresh is queued.
      /// </summary>
      private bool _groupUpdatePennding;

      /// <summary>
      /// Merges refresh requests into one callback at Render priority. The view is refreshed only
      /// if the control is loaded and visible; otherwise the request is dropped. The flag is
      /// cleared either way, so later requests are accepted.
      /// </summary>
      public void OnGroupColumnDataChanged()
      {
         if (_groupUpdatePennding)
            return;
         _groupUpdatePennding = true;

         Dispatcher.BeginInvoke(
            (Action)(() =>
            {
               if (IsLoaded && IsVisible)
               {
                  var cw = CollectionViewSource.GetDefaultView(ItemsSource) as CollectionView;
                  if (cw != null)
                     cw.Refresh();
               }
               _groupUpdatePennding = false;
            }),
            DispatcherPriority.Render);
      }

      /// <summary>
      /// Subtracts fixed widths from the available width, since a negative weight is the negated
      /// pixel width. Example: 600 available with weights -100 and -50 gives 450. Only headers that
      /// have grid columns count, and once the fixed widths exceed the total the result is 0.
      /// </summary>
      private double GetAvailableWidthForProportionalColumns()
      {
         double availableWidth = _availableWidth;

         foreach (ICustomListViewHeader header in _gridView.Columns.Select(c => c.Header).OfType<ICustomListViewHeader>())
         {
            if (!header.IsGroup)
            {
               double weight = header.Weight;
               if (weight < 0)
               {
                  availableWidth += weight;
               }

               if (availableWidth < 0)
                  return 0;
            }
         }
         return availableWidth;
      }

      //
      // Пересчет размера колонок.
      //
      internal void RecalcColumns()
      {
         if (_cp == null)
            return;

         double availableWidth = GetAvailableWidthForProportionalColumns();

         GridViewColumnCollection gridViewColumns = _gridView.Columns;

         for (int i = 0, n = gridViewColumns.Count; i < n; ++i)
         {
            var gridViewColumn = gridViewColumns[i];
            var header = gridViewColumn.Header as ICustomListViewHeader;
            if (!header.IsGroup)
            {
               double weight = header.Weight;
               double width;
               if (double.IsNaN(weight) || double.IsInfinity(weight))
               {
                  width = double.NaN;
               }
               else if (weight >= 0)
               {
                  width = weight * availableWidth;
               }
               else
               {
                  width = -weight;
               }

               UpdateColumnWidth(gridViewColumn, width);
            }
         }

      }
   }
}

namespace SelroLia.CAD.Presentation.StdCmd
{
   using System;
   using System.ComponentModel;
   using System.Collections;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.Linq;
   using System.Reflection;
   using System.Runtime.CompilerServices;
   using System.Text;
   using System.Windows;
   using System.Windows.Input;
   using System.Windows.Media;
   using System.Windows.Controls;
   using System.Windows.Data;
   using System.Windows.Threading;
   using Xceed.Wpf.Toolkit.PropertyGrid;
   using Presentation.Properties;

   public partial class CustomListView : ListView
   {
      //
      // Работа с колонками.
      //
      // _suppressIsVisibleUpdate - временный параметр на test&set время коррекции свойст IsVisible.
      //
      private List<int> _prevGroupHeaders;
   }
}
