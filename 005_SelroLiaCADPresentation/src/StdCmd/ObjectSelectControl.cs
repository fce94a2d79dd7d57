/*
 * Shows a list of object items either as one collapsed search box or as an expanded data grid,
 * depending on whether Height is above CollapsedHeight. Most user actions are handed to the
 * IObjectSelectControlCallbacks object: adding, removing, selection, row highlight, cell icon
 * clicks, grid line changes and suggestion queries. Items is mirrored index for index into
 * _expandedItems, which is the grid's source, so every collection change handler has to keep both
 * lists aligned. Search suggestions are pulled in batches by a DispatcherTimer into searchList
 * inside a popup. The batch is restarted whenever the text changes, and more are requested when
 * the list is scrolled or selected to its end. The counters _blockSelectionChanged and
 * _inSelectionChangedByUser keep code-driven and user-driven selection from feeding back into each
 * other.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace SelroLia.CAD.Presentation.StdCmd
{
    public partial class ObjectSelectControl : UserControl
    {
        /// <summary>
        /// Height used when expanding. It is refreshed when a resize drag starts or ends while
        /// expanded, and by the UserHeight setter when the value is above CollapsedHeight.
        /// </summary>
        private double _lastExpandedHeight = 105;
        /// <summary>
        /// Difference between the pointer's Y and the control's actual height when a drag starts,
        /// so the bottom edge keeps its distance from the pointer; e.g. pointer at 98 on a 100-high
        /// control stores -2.
        /// </summary>
        private double _mouseResizeDelta;
        /// <summary>
        /// Nonzero while the SelectedIndexes setter changes the grid selection, so
        /// expandedListBox_SelectionChanged does not report that change back to Callbacks.
        /// </summary>
        private int _blockSelectionChanged;
        /// <summary>
        /// Nonzero while Callbacks.SelectionChangedByUser runs; ScrollToItem and the
        /// SelectedIndexes setter see it and postpone their work to the dispatcher.
        /// </summary>
        private int _inSelectionChangedByUser;
        /// <summary>
        /// Nonzero while a Height change is being turned into an IsExpanded value, so
        /// OnIsExpandedChanged does not write Height back in response.
        /// </summary>
        private int _blockExpandedUpdate;
        /// <summary>
        /// Index in _expandedItems of the grid row under the pointer, or -1 when there is none;
        /// this is the value passed to Callbacks.Highlight.
        /// </summary>
        private int _lastMouseEnterIndex = -1;
        /// <summary>
        /// Created on first use by StartSuggestionTimer and reused afterwards; each tick pulls one
        /// batch of suggestions.
        /// </summary>
        private DispatcherTimer _suggestionTimer;
        /// <summary>
        /// True while a highlight update is queued, so a burst of enter and leave events produces a
        /// single Highlight call.
        /// </summary>
        private bool _pendingHighlightUpdate;
        /// <summary>
        /// ItemsSource of the grid, kept in the same order and length as Items by the OnItem
        /// handlers, so an index in one is the same index in the other.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<object> _expandedItems = new DataGridSafeObservableCollection<object>();

        /// <summary>
        /// Text box whose text drives the suggestions, set by SetCurrentSearchBox; when it is null
        /// a timer tick stops the fetch and EnqueueUpdateSuggestions does nothing.
        /// </summary>
        private TextBox _currentTextBox;
        /// <summary>
        /// Loading indicator for the current text box; while it is visible a fetch counts as in
        /// progress, which removes the debounce delay in EnqueueUpdateSuggestions.
        /// </summary>
        private Viewbox _currentAnim;
        internal SearchBoxControl CurrentSearchBox { get; set; }
        internal int _blockTextChange;
        /// <summary>
        /// Last result of Callbacks.GetMoreSuggestions; true means more suggestions can still be
        /// fetched, which FetchMoreSuggestions requires.
        /// </summary>
        private bool _needMoreSuggestions;
        /// <summary>
        /// Set by a Return key request; a tick then fetches a batch of one and applies the first
        /// suggestion as soon as it arrives.
        /// </summary>
        private bool _applyOnMatch;
        /// <summary>
        /// Count of searchList items when the current batch began; a tick ends the batch once the
        /// count has grown by the batch size since then.
        /// </summary>
        private int _suggestionCheckpointCount;
        /// <summary>
        /// True once a tick has opened the popup with results, so closing the popup stops the
        /// fetch; false when a tick closed it because there were no results.
        /// </summary>
        private bool _stopTimerOnPopupClose;
        /// <summary>
        /// Text the current suggestion list was built from; a tick that finds different text clears
        /// the list and starts over.
        /// </summary>
        private string _suggestionText;
        /// <summary>
        /// True while a collapsed-text refresh is queued, so repeated UpdateCollapsedText calls
        /// cost one dispatcher job.
        /// </summary>
        private bool _needUpdateCollapsedText;
        /// <summary>
        /// Set by NotifyAboutToDestroy; every queued dispatcher action in this class checks it and
        /// does nothing once it is set.
        /// </summary>
        internal bool _destroyed;

        public IObjectSelectControlCallbacks Callbacks { get; private set; }
        /// <summary>
        /// Number of suggestions requested per batch, unless a Return key request limits the batch
        /// to one.
        /// </summary>
        public int SuggestionLimit { get; set; } = 1000;

        /// <summary>
        /// Registers the dependency properties, the Expand command with its class-wide binding, and
        /// a Height metadata override so that every Height change also updates IsExpanded.
        /// </summary>
        static ObjectSelectControl()
        {
            IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(Boolean), typeof(ObjectSelectControl),
                new PropertyMetadata(false, OnIsExpandedChanged));
            IsInEditProperty = DependencyProperty.Register("IsInEdit", typeof(Boolean), typeof(ObjectSelectControl),
                new PropertyMetadata(false, OnIsInEditChanged));
            EffectiveCountProperty = DependencyProperty.Register("EffectiveCount", typeof(int), typeof(ObjectSelectControl),
                new PropertyMetadata(0, OnEffectiveCountChanged));

            IsAddVisibleProperty = DependencyProperty.Register("IsAddVisible", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));
            IsAddEnabledProperty = DependencyProperty.Register("IsAddEnabled", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));
            IsRemoveVisibleProperty = DependencyProperty.Register("IsRemoveVisible", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));
            IsRemoveEnabledProperty = DependencyProperty.Register("IsRemoveEnabled", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));
            IsClearVisibleProperty = DependencyProperty.Register("IsClearVisible", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));
            IsClearEnabledProperty = DependencyProperty.Register("IsClearEnabled", typeof(bool), typeof(ObjectSelectControl), new PropertyMetadata(true));

            UserCanExpandProperty = DependencyProperty.Register("UserCanExpand", typeof(bool), typeof(ObjectSelectControl),
                new PropertyMetadata(false));
            CollapsedHeightProperty = DependencyProperty.Register("CollapsedHeight", typeof(double), typeof(ObjectSelectControl),
                new PropertyMetadata(20.0));
            CollapseThresholdProperty = DependencyProperty.Register("CollapseThreshold", typeof(double), typeof(ObjectSelectControl),
                new PropertyMetadata(12.0));
            // Items has no change callback. The constructor subscribes once, to the collection it
            // creates itself.
            ItemsProperty = DependencyProperty.Register("Items", typeof(ObservableCollectionEx<ObjectSelectControlItem>), typeof(ObjectSelectControl),
                new PropertyMetadata(default(PropertyChangedCallback)));
            PlaceholderTextProperty = DependencyProperty.Register("PlaceholderText", typeof(string), typeof(ObjectSelectControl),
                new PropertyMetadata(string.Empty));
            // Search is off by default; only this default is set here.
            DisableSearchProperty = DependencyProperty.Register("DisableSearch", typeof(bool), typeof(ObjectSelectControl),
                new PropertyMetadata(true));
            IsObjectColumnSortableProperty = DependencyProperty.Register("IsObjectColumnSortable", typeof(bool), typeof(ObjectSelectControl),
                new PropertyMetadata(false, OnIsObjectColumnSortableChanged));

            ActiveBorderColorProperty = DependencyProperty.Register("ActiveBorderColor", typeof(Color), typeof(ObjectSelectControl),
                new PropertyMetadata(Color.FromRgb(0x33, 0xCC, 0x33)));

            ExpandCommand = new RoutedCommand("Expand", typeof(ObjectSelectControl));

            // Height set by a resize drag, AnimateHeight, UserHeight or OnIsExpandedChanged passes
            // through OnHeightPropertyChanged, which recomputes IsExpanded from the new value.
            ObjectSelectControl.HeightProperty.OverrideMetadata(typeof(ObjectSelectControl),
                new FrameworkPropertyMetadata(OnHeightPropertyChanged));

            CommandManager.RegisterClassCommandBinding(typeof(ObjectSelectControl), new CommandBinding(ExpandCommand, OnExecuteExpand));

            // Read-only dependency property: outside code can read ColumnHeaders, but only the
            // class, through the key, can replace it.
            ColumnHeadersPropertyKey = DependencyProperty.RegisterReadOnly("ColumnHeaders", typeof(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader>), typeof(ObjectSelectControl),
                new PropertyMetadata(default(PropertyChangedCallback)));
            ColumnHeadersProperty = ColumnHeadersPropertyKey.DependencyProperty;

            CellTemplateProperty = DependencyProperty.Register("CellTemplate", typeof(DataTemplate), typeof(ObjectSelectControl), new PropertyMetadata(default(PropertyChangedCallback)));
            ColumnHeaderTemplateProperty = DependencyProperty.Register("ColumnHeaderTemplate", typeof(DataTemplate), typeof(ObjectSelectControl), new PropertyMetadata(default(PropertyChangedCallback)));
        }

        /// <summary>
        /// Class command handler for ExpandCommand; it casts the sender back to the control and
        /// forwards the call to the instance.
        /// </summary>
        private static void OnExecuteExpand(object sender, ExecutedRoutedEventArgs e)
        {
            ((ObjectSelectControl)sender).OnExecuteExpand(e);
        }

        private void OnExecuteExpand(ExecutedRoutedEventArgs e)
        {
            AnimateExpand();
        }

        protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            if(Double.IsInfinity(constraint.Width))
            {
                // "infinity" width allowed if we are inside a StackPanel; this causes undesired result - complete lost of text. limit it to something reasonable
                constraint.Width = 100;
            }
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// Makes the control its own DataContext so the XAML binds to its properties. Items is
        /// created before InitializeComponent builds the named parts. The two template bindings are
        /// created once and shared by every generated grid column.
        /// </summary>
        public ObjectSelectControl(IObjectSelectControlCallbacks callbacks)
        {
            Callbacks = callbacks;
            this.DataContext = this;
            Items = new ObservableCollectionEx<ObjectSelectControlItem>();
            InitializeComponent();

            _columnHeaderTemplateBinding = new Binding("ColumnHeaderTemplate") { Source = this };
            _cellTemplateBinding = new Binding("CellTemplate") { Source = this };

            // Each insert, remove, replace, move or reset on Items is applied to _expandedItems at
            // the same index, and refreshes the collapsed text.
            Util.SubscribeToObservableCollection<System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem>, ObjectSelectControlItem>(Items, OnItemInserted, OnItemRemoved, OnItemReplaced, OnItemMoved, OnItemsReset);

            ColumnHeaders = new System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader>();
            Util.SubscribeToObservableCollection<System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader>, ICustomListViewHeader>(ColumnHeaders, OnColumnHeadersInsert, OnColumnHeadersRemove, OnColumnHeadersReplace, OnColumnHeadersMove, OnColumnHeadersReset);
            // The grid shows the mirror collection, not Items itself, so sorting and selection in
            // the grid work on _expandedItems.
            expandedListBox.ItemsSource = _expandedItems;

            // Queues the first collapsed-text refresh; it runs on the dispatcher, after
            // construction has finished.
            UpdateCollapsedText();

            // The ScrollViewer inside searchList exists only after its template is applied, so the
            // hookup waits for Loaded.
            searchList.Loaded += SearchList_Loaded;
        }

        private static ScrollViewer FindScrollViewer(DependencyObject d) => Util.FindChildByTypeRecursive<ScrollViewer>(d);
        private static ContentPresenter FindContentPresenter(DependencyObject d) => Util.FindChildByTypeRecursive<ContentPresenter>(d);

        /// <summary>
        /// Attaches the scroll handler to the first ScrollViewer found inside searchList; if none
        /// is found, paging by scroll is simply not wired.
        /// </summary>
        private void SearchList_Loaded(object sender, RoutedEventArgs e)
        {
            var scrollViewer = FindScrollViewer(searchList);
            if (scrollViewer == null)
                return;
            scrollViewer.ScrollChanged += SearchList_ScrollChanged;
        }

        /// <summary>
        /// Triggers only when the list can scroll and is within half a pixel of the bottom; e.g.
        /// ScrollableHeight 200 with VerticalOffset 199.7 fetches, while a list that fits
        /// (ScrollableHeight 0) never does.
        /// </summary>
        private void SearchList_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            if (scrollViewer.ScrollableHeight > 0.5 && scrollViewer.ScrollableHeight - scrollViewer.VerticalOffset < 0.5)
            {
                FetchMoreSuggestions();
            }
        }

        /// <summary>
        /// Starts a near-immediate tick only when the last batch reported more suggestions and no
        /// fetch is already running, so repeated scroll events do not restart a running timer.
        /// </summary>
        private void FetchMoreSuggestions()
        {
            if (_needMoreSuggestions && !IsSuggestionTimerRunning())
            {
                StartSuggestionTimer(0.001);
            }
        }

        /// <summary>
        /// Reports the chosen suggestion against the row of the current search box and then closes
        /// the popup. If that box's item is no longer in Items, the popup still closes but nothing
        /// is reported.
        /// </summary>
        private void SelectSuggestionItem(INativeObject item)
        {
            if (CurrentSearchBox != null)
            {
                int index = Items.IndexOf(CurrentSearchBox.Item);
                if (index >= 0)
                {
                    Callbacks.SuggestionSelectedByUser(index, item, true);
                }
                popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Clamps the index to the last row. Negative indexes, such as Up from row 0, are ignored,
        /// so the selection stays where it is.
        /// </summary>
        private void SelectSearchListItem(int newIndex)
        {
            int count = searchList.Items.Count;
            if (newIndex >= 0 && count > 0)
            {
                newIndex = Math.Min(newIndex, count - 1);
                searchList.SelectedIndex = newIndex;
                searchList.ScrollIntoView(searchList.SelectedItem);
            }
        }

        /// <summary>
        /// Returns true when the key was consumed. With the popup open, arrows and paging move
        /// through suggestions, Escape closes it and Return applies the selection. With it closed,
        /// Ctrl+Space, Ctrl+J, Up, Down or Return start a fetch, and Return also asks to apply the
        /// first match.
        /// </summary>
        internal bool HandleSearchBoxKeyDown(TextBox box, KeyEventArgs e)
        {
            bool isCtrlSpace = (e.Key == Key.Space && e.KeyboardDevice.Modifiers == ModifierKeys.Control) || (e.Key == Key.J && e.KeyboardDevice.Modifiers == ModifierKeys.Control);
            if (popup.IsOpen)
            {
                if (isCtrlSpace)
                {
                    // Ctrl+Space - do nothing
                    return true;
                }
                switch (e.Key)
                {
                case Key.Up:
                    SelectSearchListItem(searchList.SelectedIndex - 1);
                    return true;
                case Key.Down:
                    SelectSearchListItem(searchList.SelectedIndex + 1);
                    return true;
                case Key.PageUp:
                    // Clamped at 0 here, because SelectSearchListItem ignores negative indexes;
                    // e.g. selection 4 with PageUp goes to 0 instead of staying put.
                    SelectSearchListItem(Math.Max(0, searchList.SelectedIndex - 10));
                    return true;
                case Key.PageDown:
                    // No upper clamp needed here; SelectSearchListItem limits the index to the
                    // last row.
                    SelectSearchListItem(searchList.SelectedIndex + 10);
                    return true;
                case Key.Escape:
                    popup.IsOpen = false;
                    return true;
                case Key.Return:
                    // Auto-repeat events are ignored so that holding Return applies a suggestion
                    // only once.
                    if (!e.IsRepeat)
                    {
                        SelectSuggestionItem(searchList.SelectedItem as INativeObject);
                    }
                    return true;
                }
            }
            else
            {
                // waitIfNecessary is false, so the fetch starts after 0.001 s instead of the 0.6 s
                // typing delay.
                if (isCtrlSpace || e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Return)
                {
                    if(!e.IsRepeat)
                        EnqueueUpdateSuggestions(false, e.Key == Key.Return);
                    return true;
                }
            }
            return false;
        }

        private void UnsubscribeItem(ObjectSelectControlItem item)
        {
            item.PropertyChanged -= Item_PropertyChanged;
        }

        /// <summary>
        /// Removing the handler first means a second subscription of the same item still leaves
        /// exactly one handler.
        /// </summary>
        private void SubscribeItem(ObjectSelectControlItem item)
        {
            UnsubscribeItem(item);
            item.PropertyChanged += Item_PropertyChanged;
        }

        /// <summary>
        /// Any property change on any item queues a collapsed-text refresh; the changed property
        /// itself is not examined.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ObjectSelectControlItem item = (ObjectSelectControlItem)sender;
            UpdateCollapsedText();
        }

        /// <summary>
        /// Removes handlers from the items held in the mirror and empties it. The mirror stays in
        /// step when the reset leaves Items empty.
        /// </summary>
        private void OnItemsReset(System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem> collection)
        {
            foreach (var item in _expandedItems)
            {
                UnsubscribeItem((ObjectSelectControlItem)item);
            }
            _expandedItems.Clear();
            UpdateCollapsedText();
        }

        /// <summary>
        /// Mirrors a move as a remove at the old index followed by an insert at the new one, so
        /// both lists keep identical order.
        /// </summary>
        private void OnItemMoved(System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem> collection, int indexOld, int indexNew, ObjectSelectControlItem item)
        {
            _expandedItems.RemoveAt(indexOld);
            _expandedItems.Insert(indexNew, item);
            UpdateCollapsedText();
        }

        /// <summary>
        /// Swaps the mirror entry at the same index and moves the PropertyChanged handler from the
        /// old item to the new one.
        /// </summary>
        private void OnItemReplaced(System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem> collection, int index, ObjectSelectControlItem itemOld, ObjectSelectControlItem itemNew)
        {
            UnsubscribeItem(itemOld);
            _expandedItems[index] = itemNew;
            SubscribeItem(itemNew);
            UpdateCollapsedText();
        }

        /// <summary>
        /// Unsubscribes first so the removed item no longer triggers collapsed-text refreshes.
        /// </summary>
        private void OnItemRemoved(System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem> collection, int index, ObjectSelectControlItem item)
        {
            UnsubscribeItem(item);
            _expandedItems.RemoveAt(index);
            UpdateCollapsedText();
        }

        /// <summary>
        /// The mirror gets the item at the same index before the subscription, keeping index-based
        /// lookups valid.
        /// </summary>
        private void OnItemInserted(System.Collections.ObjectModel.ObservableCollection<ObjectSelectControlItem> collection, int index, ObjectSelectControlItem item)
        {
            _expandedItems.Insert(index, item);
            SubscribeItem(item);
            UpdateCollapsedText();
        }

        /// <summary>
        /// Delete command handler; marks the event handled and asks Callbacks to remove.
        /// </summary>
        private void OnDeleteCommand(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            Callbacks.Remove();
        }

        /// <summary>
        /// Starts a drag only if the resizer actually captures the mouse. Callbacks are told
        /// resizing began, the pointer offset is stored, and the current height is saved as the
        /// expanded height when expanded.
        /// </summary>
        private void OnResizerMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (resizer.CaptureMouse())
            {
                Callbacks?.ResizingStateChanged(true);
                _mouseResizeDelta = e.GetPosition(this).Y - this.ActualHeight;
                if (IsExpanded)
                {
                    _lastExpandedHeight = this.Height;
                }
            }
        }

        /// <summary>
        /// Ends a drag only if this resizer holds capture. The final height is saved when expanded,
        /// capture is released, and Callbacks are told resizing ended.
        /// </summary>
        private void OnResizerMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (resizer.IsMouseCaptured)
            {
                if (IsExpanded)
                {
                    _lastExpandedHeight = this.Height;
                }
                resizer.ReleaseMouseCapture();
                Callbacks?.ResizingStateChanged(false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// New height is pointer Y minus the start offset. Anything below CollapsedHeight +
        /// CollapseThreshold snaps to CollapsedHeight; with defaults 20 and 12, 31 becomes 20 and
        /// 32 stays 32.
        /// </summary>
        private void OnResizerMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && resizer.IsMouseCaptured)
            {
                double newHeight = e.GetPosition(this).Y - _mouseResizeDelta;
                double limit = CollapsedHeight;
                this.Height = newHeight >= limit + CollapseThreshold ? newHeight : limit;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Walks up the visual tree from the parent of dp to the first DataGridCell, returning null
        /// when none exists. The start element itself is never tested.
        /// </summary>
        private DataGridCell GetParentDataGridCell(DependencyObject dp)
        {
            do
            {
                dp = VisualTreeHelper.GetParent(dp);
            }
            while (dp != null && !(dp is DataGridCell));
            return (DataGridCell)dp;
        }

        /// <summary>
        /// Translates a click on a cell icon into a row index in Items and a column index among the
        /// header columns. E.g. a click in grid column 2 of row 3 calls OnCellIconClicked(3, 1).
        /// </summary>
        private void OnCellIconMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            var dataGridCell = GetParentDataGridCell(sender as DependencyObject);
            var dataContext = dataGridCell?.DataContext as ObjectSelectControlItem;
            if (dataContext == null)
                return;
            int xIndex = Items.IndexOf(dataContext);
            if (xIndex < 0)
                return;
            var currColumn = dataGridCell.Column;
            var columns = expandedListBox.Columns;
            int yIndex = columns.IndexOf(currColumn);
            // index 0 is the "object" column, we don't call OnCellIconClicked on it
            if (yIndex <= 0)
                return;
            Callbacks?.OnCellIconClicked(xIndex, yIndex - 1);
        }

        /// <summary>
        /// Sets Height directly, with no animation; OnHeightPropertyChanged then derives IsExpanded
        /// from the new value.
        /// </summary>
        private void AnimateHeight(double target)
        {
            this.SetValue(HeightProperty, target);
        }

        /// <summary>
        /// Expands to the last remembered expanded height, 105 until a resize or UserHeight changes
        /// it.
        /// </summary>
        public void AnimateExpand()
        {
            AnimateHeight(_lastExpandedHeight);
        }

        /// <summary>
        /// Focuses the collapsed search box before expanding.
        /// </summary>
        private void expandButton_Click(object sender, RoutedEventArgs e)
        {
            collapsedSearchBox.Focus();
            AnimateExpand();
        }

        /// <summary>
        /// Collapsing sets Height to CollapsedHeight, which makes IsExpanded false through the
        /// Height callback.
        /// </summary>
        private void collapseButton_Click(object sender, RoutedEventArgs e)
        {
            AnimateHeight(CollapsedHeight);
        }

        private void addBeforeButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Callbacks.AddBefore();
        }

        private void addAfterButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Callbacks.AddAfter();
        }

        private void removeButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            Callbacks.Remove();
        }

        /// <summary>
        /// A change that only removes rows is ignored when none of those rows is still in Items,
        /// e.g. rows that left the grid because their items were removed. Only real deselection is
        /// reported.
        /// </summary>
        private void expandedListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true; // just in case somebody else tries to catch it
            var removedItems = e.RemovedItems;
            var addedItems = e.AddedItems;
            if (removedItems != null && (addedItems == null || addedItems.Count <= 0))
            {
                bool validRemove = false;
                foreach (ObjectSelectControlItem item in removedItems.OfType<ObjectSelectControlItem>())
                {
                    if (Items.IndexOf(item) >= 0)
                    {
                        validRemove = true;
                        break;
                    }
                }

                if (!validRemove)
                {
                    return;
                }
            }

            // Selection made by the SelectedIndexes setter is not reported back. While the report
            // runs, the counter tells ScrollToItem and SelectedIndexes to defer.
            if (_blockSelectionChanged == 0)
            {
                try
                {
                    _inSelectionChangedByUser++;
                    Callbacks.SelectionChangedByUser(SelectedIndexes);
                }
                finally
                {
                    _inSelectionChangedByUser--;
                }
            }
        }

        public void ScrollToItem(int pos)
        {
            // If selection is caused by user, ScrollIntoView does not work as expected,
            // because WPF by default scrolls to show the item only when it is actually selected,
            // which is after this method executes, hence it does the scroll and then the view is
            // scrolled back to item which was selected before. Dispatcher.BeginInvoke is used to
            // delay scroll until item is actually selected
            if (_inSelectionChangedByUser <= 0)
            {
                // Direct scroll; pos must be a valid index into _expandedItems.
                expandedListBox.ScrollIntoView(_expandedItems[pos]);
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Range is checked again because items can change before the deferred action
                    // runs.
                    if (pos < _expandedItems.Count)
                    {
                        expandedListBox.ScrollIntoView(_expandedItems[pos]);
                    }
                }), DispatcherPriority.Input);
            }
        }

        /// <summary>
        /// When collapsed, focus is first placed on the collapsed search box. Any keyboard focus
        /// inside it is then cleared before Callbacks.RemoveAll runs.
        /// </summary>
        private void removeAllButton_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            if(!IsExpanded)
                collapsedSearchBox.Focus();
            if (collapsedSearchBox.IsKeyboardFocusWithin)
                Keyboard.ClearFocus();
            Callbacks.RemoveAll();
        }

        /// <summary>
        /// Coalesces highlight requests into one Background-priority job. The job reads
        /// _lastMouseEnterIndex when it runs, so leaving row 3 and entering row 4 yields a single
        /// Highlight(4).
        /// </summary>
        private void UpdateHighlightedElement()
        {
            if (!_pendingHighlightUpdate)
            {
                _pendingHighlightUpdate = true;
                this.Dispatcher.InvokeAsync(new Action(() =>
                {
                    if (!_destroyed)
                    {
                        _pendingHighlightUpdate = false;
                        Callbacks.Highlight(_lastMouseEnterIndex);
                    }
                }), DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Records the hovered row's index in the mirror, -1 if its item is not there, and queues a
        /// highlight.
        /// </summary>
        private void ListBoxItem_MouseEnter(object sender, MouseEventArgs e)
        {
            DataGridCell item = (DataGridCell)sender;
            _lastMouseEnterIndex = _expandedItems.IndexOf(item.DataContext);
            UpdateHighlightedElement();
        }

        /// <summary>
        /// Clears the index only if it still refers to the row being left. A late leave from the
        /// old row after entering a new one does not erase the new row.
        /// </summary>
        private void ListBoxItem_MouseLeave(object sender, MouseEventArgs e)
        {
            DataGridCell item = (DataGridCell)sender;
            if (_lastMouseEnterIndex == _expandedItems.IndexOf(item.DataContext))
            {
                _lastMouseEnterIndex = -1;
            }
            UpdateHighlightedElement();
        }

        /// <summary>
        /// Ticks run at ApplicationIdle priority. Restarting stops the running timer first, so each
        /// new request replaces the old wait; e.g. every keystroke restarts the 0.6 s delay.
        /// </summary>
        private void StartSuggestionTimer(double secInterval)
        {
            if (_suggestionTimer == null)
            {
                _suggestionTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
                _suggestionTimer.Tick += SuggestionTimer_Tick;
            }
            else
            {
                _suggestionTimer.Stop();
            }
            _suggestionTimer.Interval = TimeSpan.FromSeconds(secInterval);
            _suggestionTimer.Start();
        }

        private bool IsSuggestionTimerRunning()
        {
            if (_suggestionTimer == null)
            {
                return false;
            }
            return _suggestionTimer.IsEnabled;
        }

        /// <summary>
        /// Stops the loading animation and timer, then records the current list size as the
        /// checkpoint the next batch counts from.
        /// </summary>
        internal void StopSuggestionTimer()
        {
            if (_currentAnim != null && _currentAnim.Visibility != Visibility.Collapsed)
            {
                var fe = _currentAnim.Child as FrameworkElement;
                if (fe != null)
                {
                    Storyboard storyboard = (Storyboard)this.Resources["loadingAnimationStoryboard"];
                    storyboard.Stop(fe);
                }
                _currentAnim.Visibility = Visibility.Collapsed;
            }
            _suggestionTimer?.Stop();
            _suggestionCheckpointCount = searchList.Items.Count;
        }

        /// <summary>
        /// Switching to another text box ends any fetch started for the previous one. The popup
        /// anchors to placementTarget, or to outerBorder when none is given.
        /// </summary>
        internal void SetCurrentSearchBox(TextBox textBox, Viewbox anim, UIElement placementTarget)
        {
            if (_currentTextBox != textBox)
            {
                StopSuggestionTimer();
            }
            _currentTextBox = textBox;
            _currentAnim = anim;
            popup.PlacementTarget = placementTarget ?? (UIElement)outerBorder;
        }

        /// <summary>
        /// waitIfNecessary gives a 0.6 s delay. When the popup is open or the loader is visible the
        /// delay drops to 0.001 s, so an ongoing search keeps flowing.
        /// </summary>
        internal void EnqueueUpdateSuggestions(bool waitIfNecessary, bool applyOnMatch)
        {
            if (_currentTextBox != null)
            {
                _needMoreSuggestions = true;
                _applyOnMatch = applyOnMatch;
                if (popup.IsOpen || (_currentAnim.Visibility == Visibility.Visible)) // ie, task is in progress
                {
                    waitIfNecessary = false;
                }

                StartSuggestionTimer(waitIfNecessary ? 0.6 : 0.001);
            }
        }

        /// <summary>
        /// One fetch step: reset the list if needed, show the loader, ask Callbacks for a batch,
        /// show or hide the popup, and stop when the batch is done.
        /// </summary>
        private void SuggestionTimer_Tick(object sender, EventArgs e)
        {
            if (_currentTextBox == null)
            {
                StopSuggestionTimer();
                return;
            }

            // The list is rebuilt when the filter is not valid, on the first tick, or when the
            // text differs from the text it was built for. Following ticks then run at 0.001 s,
            // counting from 0.
            if (!Callbacks.IsFilterInValidState() || _suggestionText == null || _suggestionText != _currentTextBox.Text)
            {
                _suggestionText = _currentTextBox.Text;
                Callbacks.ResetSuggestions(_currentTextBox.Text);
                searchList.Items.Clear();
                _suggestionTimer.Interval = TimeSpan.FromSeconds(0.001);
                _suggestionCheckpointCount = 0;
            }

            // Shows and starts the loading animation on the first tick of a fetch; later ticks
            // leave it running.
            if (_currentAnim != null && _currentAnim.Visibility != Visibility.Visible)
            {
                _currentAnim.Visibility = Visibility.Visible;
                var fe = _currentAnim.Child as FrameworkElement;
                if (fe != null)
                {
                    Storyboard storyboard = (Storyboard)this.Resources["loadingAnimationStoryboard"];
                    storyboard.Begin(fe, true);
                }
            }

            // With a Return request one suggestion is enough; otherwise up to SuggestionLimit are
            // requested per batch.
            int batch = _applyOnMatch ? 1 : SuggestionLimit;
            // The callback adds to searchList.Items directly and returns whether more suggestions
            // remain.
            _needMoreSuggestions = Callbacks.GetMoreSuggestions(searchList.Items, batch);

            // The popup is shown only when there are results, and the first row is selected if
            // nothing is.
            if (searchList.Items.Count == 0)
            {
                _stopTimerOnPopupClose = false;
                popup.IsOpen = false;
            }
            else
            {
                _stopTimerOnPopupClose = true;
                popup.IsOpen = true;
                if (searchList.SelectedIndex < 0)
                {
                    searchList.SelectedIndex = 0;
                }
            }

            // Stops when the source is exhausted or the batch is full. E.g. checkpoint 1000 and
            // limit 1000 stop once the count reaches 2000; until then the timer keeps ticking.
            if (!_needMoreSuggestions || searchList.Items.Count - _suggestionCheckpointCount >= batch)
            {
                StopSuggestionTimer();
                if (_applyOnMatch && searchList.Items.Count > 0)
                {
                    // In case SelectionChanged was not fired (searchList.SelectedIndex == 0)
                    SelectSuggestionItem(searchList.Items[0] as INativeObject);
                }
            }
        }

        /// <summary>
        /// Uses the preview mouse-down so the suggestion is applied on press.
        /// </summary>
        private void SuggestionItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem item = (ListBoxItem)sender;
            SelectSuggestionItem(item.DataContext as INativeObject);
        }

        /// <summary>
        /// Sends keyboard focus back to the text box whenever the suggestion list takes it, so
        /// typing continues while the list is clicked.
        /// </summary>
        private void searchList_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                Keyboard.Focus(_currentTextBox);
            }
        }

        /// <summary>
        /// Reaching the last row fetches more; index &gt; 0 excludes a one-row list whose only row
        /// is selected automatically.
        /// </summary>
        private void searchList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = searchList.SelectedIndex;
            if (index > 0 && index == searchList.Items.Count - 1)
            {
                FetchMoreSuggestions();
            }
        }

        /// <summary>
        /// A popup closed by the user or by focus loss ends the fetch. A popup closed by a tick for
        /// lack of results does not stop it.
        /// </summary>
        private void popup_Closed(object sender, EventArgs e)
        {
            if (_stopTimerOnPopupClose)
            {
                StopSuggestionTimer();
            }
        }

        /// <summary>
        /// Space or Return on a cell starts editing the SearchBoxControl found as the first child
        /// of the cell's content presenter. The start is deferred to Background priority and
        /// skipped after destroy; the key is consumed even when no such control exists.
        /// </summary>
        private void ListBoxItem_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridCell item = (DataGridCell)sender;
            if (e.Key == Key.Space || e.Key == Key.Return)
            {
                var parent = FindContentPresenter(item);
                if (parent != null && VisualTreeHelper.GetChildrenCount(parent) > 0)
                {
                    var searchControl = VisualTreeHelper.GetChild(parent, 0) as SearchBoxControl;
                    if (searchControl != null)
                    {
                        this.Dispatcher.InvokeAsync(new Action(() =>
                        {
                            if (!_destroyed)
                                searchControl.StartEdit();
                        }), DispatcherPriority.Background);
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicks not handled by any child move keyboard focus to the control, unless focus is
        /// already inside it.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!e.Handled && !IsKeyboardFocusWithin)
            {
                Keyboard.Focus(this);
            }
        }

        /// <summary>
        /// Only a visible header triggers a column rebuild. Attaching lets later Weight and
        /// IsSortable changes update the grid.
        /// </summary>
        private void OnColumnHeadersInsert(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader header)
        {
            if (header.IsVisible)
                SyncColumnsWithDataGrid();
            AttachHeader(header);
        }

        /// <summary>
        /// Detaches before the rebuild so the removed header no longer drives width or sorting
        /// updates.
        /// </summary>
        private void OnColumnHeadersRemove(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader header)
        {
            DetachHeader(header);
            if (header.IsVisible)
                SyncColumnsWithDataGrid();
        }

        private void OnColumnHeadersReplace(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> collection, int index, ICustomListViewHeader headerOld, ICustomListViewHeader headerNew)
        {
            DetachHeader(headerOld);
            SyncColumnsWithDataGrid();
        }

        private void OnColumnHeadersMove(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> collection, int indexOld, int indexNew, ICustomListViewHeader header)
        {
        }

        /// <summary>
        /// Removes every column after column 0, the object column, detaching each header it held.
        /// </summary>
        private void OnColumnHeadersReset(System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> collection)
        {
            var columns = expandedListBox.Columns;
            while (columns.Count > 1)
            {
                DetachHeader(columns[columns.Count - 1].Header as ICustomListViewHeader);
                columns.RemoveAt(columns.Count - 1);
            }
        }

        /// <summary>
        /// Detaches only headers that implement INotifyPropertyChanged; other headers and null are
        /// ignored.
        /// </summary>
        private void DetachHeader(ICustomListViewHeader header)
        {
            if (header is INotifyPropertyChanged pcHeader)
            {
                pcHeader.PropertyChanged -= Header_PropertyChanged;
            }
        }

        /// <summary>
        /// Detaching first keeps a single handler even if the same header is attached twice.
        /// </summary>
        private void AttachHeader(ICustomListViewHeader header)
        {
            DetachHeader(header);
            if (header is INotifyPropertyChanged pcHeader)
            {
                pcHeader.PropertyChanged += Header_PropertyChanged;
            }
        }

        /// <summary>
        /// Weight changes recompute every column width; IsSortable changes recompute every sort
        /// flag; other properties are ignored.
        /// </summary>
        private void Header_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ICustomListViewHeader header = (ICustomListViewHeader)sender;
            if (e.PropertyName == "Weight")
            {
                SyncColumnWeights();
            }
            else if (e.PropertyName == "IsSortable")
            {
                SyncColumnSortings();
            }
        }

        /// <summary>
        /// Column 0 is the object column and is never touched. Visible or unknown header columns
        /// are dropped, the total is trimmed to ColumnHeaders.Count, and each header without a
        /// column gets one built at position i + 1.
        /// </summary>
        private void SyncColumnsWithDataGrid()
        {
            var columns = expandedListBox.Columns;
            // remove visible and unknown columns
            for (int i = columns.Count - 1; i > 0; --i)
            {
                var header = columns[i].Header as ICustomListViewHeader;
                if (header.IsVisible || ColumnHeaders.IndexOf(header) < 0)
                {
                    columns.RemoveAt(i);
                }
            }
            // remove additional columns
            while (columns.Count > ColumnHeaders.Count)
            {
                columns.RemoveAt(columns.Count - 1);
            }
            // add missing columns
            for (int i = 0; i < ColumnHeaders.Count; ++i)
            {
                var header = ColumnHeaders[i];
                if (GetHeaderIndexInDG(header) < 0)
                {
                    // Offset by one because column 0 is the object column.
                    int index = i + 1;
                    // A positive Weight gives a star width, e.g. 2 becomes 2*; zero or negative
                    // gives Auto here, and Auto columns cannot be resized.
                    DataGridLength cw = header.Weight > 0 ? new DataGridLength(header.Weight, DataGridLengthUnitType.Star) :
                        new DataGridLength(1, DataGridLengthUnitType.Auto);
                    var column = new DataGridTemplateColumn()
                    {
                        Header = header,
                        IsReadOnly = true,
                        CanUserSort = header.IsSortable,
                        SortMemberPath = string.Format("Columns[{0}].SortingString", i),
                        CanUserResize = !cw.IsAuto,
                        Width = cw
                    };
                    // Every header column shares the control's ColumnHeaderTemplate through the
                    // one binding object.
                    BindingOperations.SetBinding(column, DataGridColumn.HeaderTemplateProperty, _columnHeaderTemplateBinding);
                    // Each cell shows the row item's Columns[i] entry, rendered with the control's
                    // CellTemplate.
                    var cellPresenter = new FrameworkElementFactory(typeof(ContentPresenter));
                    Binding textBind = new Binding($"Columns[{i}]") { Mode = BindingMode.OneWay };
                    cellPresenter.SetBinding(ContentPresenter.ContentProperty, textBind);
                    cellPresenter.SetBinding(ContentPresenter.ContentTemplateProperty, _cellTemplateBinding);
                    column.CellTemplate = new DataTemplate { VisualTree = cellPresenter };
                    columns.Insert(index, column);
                }
            }
            // Column headers are hidden when the grid holds only the object column.
            expandedListBox.HeadersVisibility = columns.Count > 1 ? DataGridHeadersVisibility.Column : DataGridHeadersVisibility.None;
        }

        /// <summary>
        /// Positive Weight gives star width, negative gives pixels of its magnitude, zero gives
        /// Auto; columns without a header are skipped. anyWidthSet ends true only if every header
        /// column uses pixels, e.g. -80 and -120, but not -80 and 2.
        /// </summary>
        private void SyncColumnWeights()
        {
            bool? anyWidthSet = null;
            foreach (var column in expandedListBox.Columns)
            {
                var header = column.Header as ICustomListViewHeader;
                if(header != null)
                {
                    if (header.Weight > 0)
                    {
                        column.Width = new DataGridLength(header.Weight, DataGridLengthUnitType.Star);
                        anyWidthSet = false;
                    }
                    else if (header.Weight < 0)
                    {
                        column.Width = new DataGridLength(-header.Weight, DataGridLengthUnitType.Pixel);
                        if (anyWidthSet == null)
                            anyWidthSet = true;
                    }
                    else
                    {
                        column.Width = new DataGridLength(1.0, DataGridLengthUnitType.Auto);
                        anyWidthSet = false;
                    }
                    column.CanUserResize = !column.Width.IsAuto;
                }
            }
            // With all pixel widths the grid may scroll sideways and the object column sizes to
            // content; otherwise it fills the remaining width.
            expandedListBox.HorizontalScrollBarVisibility = (anyWidthSet ?? false) ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled;
            expandedObjectColumn.Width = new DataGridLength(1.0, (anyWidthSet ?? false) ? DataGridLengthUnitType.Auto : DataGridLengthUnitType.Star);
        }

        /// <summary>
        /// Copies the sortable flags to the object column and the header columns. Any column that
        /// stops being sortable loses its sort arrow, and the view's sorting is then reset.
        /// </summary>
        private void SyncColumnSortings()
        {
            bool needReset = false;
            if (expandedObjectColumn.CanUserSort != IsObjectColumnSortable)
            {
                expandedObjectColumn.CanUserSort = IsObjectColumnSortable;
                if (!IsObjectColumnSortable)
                {
                    needReset = true;
                    expandedObjectColumn.SortDirection = null;
                }
            }
            var columns = expandedListBox.Columns;
            for (int i = 0; i < columns.Count; ++i)
            {
                var column = columns[i];
                var header = column.Header as ICustomListViewHeader;
                if (header != null)
                {
                    if (column.CanUserSort != header.IsSortable)
                    {
                        column.CanUserSort = header.IsSortable;
                        if (!header.IsSortable)
                        {
                            needReset = true;
                            column.SortDirection = null;
                        }
                    }
                }
            }
            if (needReset)
            {
                ResetExpandedListSorting();
            }
        }

        /// <summary>
        /// Compares headers by reference and returns the grid column position, or -1 when the
        /// header has no column.
        /// </summary>
        private int GetHeaderIndexInDG(ICustomListViewHeader header)
        {
            var columns = expandedListBox.Columns;
            for (int i = 0; i < columns.Count; ++i)
            {
                if (columns[i].Header == (object)header)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Refreshes the check marks from the grid's current setting before the menu is shown.
        /// </summary>
        private void expandedListBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            updateGridLinesMenuItems();
        }

        private void updateGridLinesMenuItems()
        {
            var visibility = expandedListBox.GridLinesVisibility;
            verticalGridLinesMenuItem.IsChecked = visibility == DataGridGridLinesVisibility.All || visibility == DataGridGridLinesVisibility.Vertical;
            horizontalGridLinesMenuItem.IsChecked = visibility == DataGridGridLinesVisibility.All || visibility == DataGridGridLinesVisibility.Horizontal;
        }

        /// <summary>
        /// Toggles the clicked item, maps the two check marks to a visibility and reports it to
        /// Callbacks. The marks are then reread from the grid, so they follow whatever the grid
        /// holds after the callback.
        /// </summary>
        private void gridLinesMenuItemClicked(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            menuItem.IsChecked = !menuItem.IsChecked;
            var visibility = DataGridGridLinesVisibility.None;
            if (verticalGridLinesMenuItem.IsChecked && horizontalGridLinesMenuItem.IsChecked)
            {
                visibility = DataGridGridLinesVisibility.All;
            }
            else if (verticalGridLinesMenuItem.IsChecked)
            {
                visibility = DataGridGridLinesVisibility.Vertical;
            }
            else if (horizontalGridLinesMenuItem.IsChecked)
            {
                visibility = DataGridGridLinesVisibility.Horizontal;
            }
            Callbacks.GridLinesChanged(visibility);
            updateGridLinesMenuItems();
        }

        private void expandedListBox_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Columns without a SortMemberPath are never intercepted here.
            if (!string.IsNullOrEmpty(e.Column.SortMemberPath))
            {
                // a plain click on a descending column turns sorting off
                if (e.Column.SortDirection == ListSortDirection.Descending && Keyboard.Modifiers == ModifierKeys.None)
                {
                    e.Column.SortDirection = null;
                    ResetExpandedListSorting();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clears every sort description on the default view of _expandedItems and refreshes it,
        /// returning the rows to collection order.
        /// </summary>
        private void ResetExpandedListSorting()
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(expandedListBox.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Clear();
                view.Refresh();
            }
        }
    }
}
