/*
 * Holds ObjectSelectControl's dependency properties, their wrappers, and the logic tied to them.
 * Height and IsExpanded keep each other in step: a Height above CollapsedHeight means expanded,
 * and setting IsExpanded sets Height to the remembered expanded height or to CollapsedHeight, with
 * _blockExpandedUpdate stopping the echo. EffectiveCount changes queue a collapsed-text refresh,
 * and SelectedIndexes converts between grid selection and item indexes. NotifyAboutToDestroy marks
 * the control destroyed, disposes disposable suggestions and native objects, and replaces
 * Callbacks with a stub.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace SelroLia.CAD.Presentation.StdCmd
{
    public partial class ObjectSelectControl
    {
        public static readonly DependencyProperty IsExpandedProperty;
        public static readonly DependencyProperty IsInEditProperty;
        public static readonly DependencyProperty EffectiveCountProperty;
        public static readonly DependencyProperty IsAddVisibleProperty;
        public static readonly DependencyProperty IsAddEnabledProperty;
        public static readonly DependencyProperty IsRemoveVisibleProperty;
        public static readonly DependencyProperty IsRemoveEnabledProperty;
        public static readonly DependencyProperty IsClearVisibleProperty;
        public static readonly DependencyProperty IsClearEnabledProperty;
        public static readonly DependencyProperty UserCanExpandProperty;
        public static readonly DependencyProperty CollapsedHeightProperty;
        public static readonly DependencyProperty CollapseThresholdProperty;
        public static readonly DependencyProperty ItemsProperty;
        public static readonly DependencyProperty PlaceholderTextProperty;
        public static readonly DependencyProperty DisableSearchProperty;
        public static readonly DependencyProperty IsObjectColumnSortableProperty;
        public static readonly DependencyProperty ActiveBorderColorProperty;

        /// <summary>
        /// Key needed to set the read-only ColumnHeaders property; only this class and subclasses
        /// can use it.
        /// </summary>
        protected static readonly DependencyPropertyKey ColumnHeadersPropertyKey;
        public static readonly DependencyProperty ColumnHeadersProperty;
        public static readonly DependencyProperty ColumnHeaderTemplateProperty;
        public static readonly DependencyProperty CellTemplateProperty;

        public static RoutedCommand ExpandCommand;

        /// <summary>
        /// Created once in the constructor, with the control as source, and reused by every column
        /// SyncColumnsWithDataGrid builds.
        /// </summary>
        private Binding _columnHeaderTemplateBinding;
        private Binding _cellTemplateBinding;

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        /// <summary>
        /// Callbacks hear of the change first. Height is then set unless the change itself came
        /// from a Height change; e.g. IsExpanded true with the default 105 sets Height 105.
        /// </summary>
        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ObjectSelectControl self = (ObjectSelectControl)d;
            self.OnIsExpandedChanged((bool)e.NewValue);
            if (self._blockExpandedUpdate == 0)
            {
                bool isExpanded = (bool)e.NewValue;
                self.Height = isExpanded ? self._lastExpandedHeight : self.CollapsedHeight;
            }
        }

        protected void OnIsExpandedChanged(bool isExpanded)
        {
            Callbacks.ExpandedChanged(isExpanded);
        }

        public bool IsInEdit
        {
            get => (bool)GetValue(IsInEditProperty);
            set => SetValue(IsInEditProperty, value);
        }

        public bool IsAddVisible
        {
            get => (bool)GetValue(IsAddVisibleProperty);
            set => SetValue(IsAddVisibleProperty, value);
        }

        public bool IsAddEnabled
        {
            get => (bool)GetValue(IsAddEnabledProperty);
            set => SetValue(IsAddEnabledProperty, value);
        }

        public bool IsRemoveVisible
        {
            get => (bool)GetValue(IsRemoveVisibleProperty);
            set => SetValue(IsRemoveVisibleProperty, value);
        }

        public bool IsRemoveEnabled
        {
            get => (bool)GetValue(IsRemoveEnabledProperty);
            set => SetValue(IsRemoveEnabledProperty, value);
        }

        public bool IsClearVisible
        {
            get => (bool)GetValue(IsClearVisibleProperty);
            set => SetValue(IsClearVisibleProperty, value);
        }

        public bool IsClearEnabled
        {
            get => (bool)GetValue(IsClearEnabledProperty);
            set => SetValue(IsClearEnabledProperty, value);
        }

        public int EffectiveCount
        {
            get => (int)GetValue(EffectiveCountProperty);
            set => SetValue(EffectiveCountProperty, value);
        }

        /// <summary>
        /// A change in EffectiveCount can switch the collapsed box between single and multi-object
        /// display, so the text is refreshed.
        /// </summary>
        private static void OnEffectiveCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ObjectSelectControl self = (ObjectSelectControl)d;
            self.UpdateCollapsedText();
        }

        /// <summary>
        /// Only the change to false is acted on; entering edit mode is left to the search box
        /// itself.
        /// </summary>
        private static void OnIsInEditChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ObjectSelectControl self = (ObjectSelectControl)d;
            if (!(bool)e.NewValue)
            {
                // StopEdit when click on other page
                self.CurrentSearchBox?.StopEdit();
            }
        }

        /// <summary>
        /// Coalesced into one Background-priority job. When EffectiveCount is above 1 the box shows
        /// no item and is flagged as multi-object. Otherwise it shows the first item with a
        /// NativeObj, else the first item, else null when Items is empty.
        /// </summary>
        public void UpdateCollapsedText()
        {
            if (!_needUpdateCollapsedText)
            {
                _needUpdateCollapsedText = true;
                Dispatcher.InvokeAsync(() =>
                {
                    if (!_destroyed)
                    {
                        _needUpdateCollapsedText = false;
                        bool isMulty = EffectiveCount > 1;
                        collapsedSearchBox.IsMultiObjectLink = isMulty;
                        var itemsList = Items;
                        collapsedSearchBox.Item = isMulty ? null :
                            itemsList.FirstOrDefault(item => item.NativeObj != null) ?? itemsList.FirstOrDefault();
                    }
                }, DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Must be called before the control is dropped. Later dispatcher jobs see _destroyed and
        /// do nothing, the fetch is stopped, and disposable suggestions and native objects are
        /// disposed.
        /// </summary>
        public void NotifyAboutToDestroy()
        {
            _destroyed = true;
            StopSuggestionTimer();
            foreach (var item in searchList.Items)
            {
                if (item is IDisposable disposable)
                {
                    disposable?.Dispose();
                }
            }
            foreach (var item in Items)
            {
                if (item.NativeObj is IDisposable disposable)
                {
                    disposable?.Dispose();
                }
            }
            Callbacks = new ObjectSelectControlCallbacksStub();
        }

        /// <summary>
        /// Writes DataGrid's non-public _selectionAnchor field by reflection; any failure, such as
        /// the field not being found, is logged and otherwise ignored.
        /// </summary>
        private static void SetSelectionAnchor(DataGrid dataGrid, DataGridCellInfo? info)
        {
            try
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(DataGrid).GetField("_selectionAnchor", bindingFlags).SetValue(dataGrid, info);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        public IList<int> SelectedIndexes
        {
            // Returns the mirror index of each selected item in SelectedItems order; an item
            // missing from the mirror gives -1.
            get
            {
                List<int> selItems = new List<int>();
                foreach (var item in expandedListBox.SelectedItems)
                {
                    selItems.Add(_expandedItems.IndexOf(item));
                }
                return selItems;
            }
            set
            {
                // During a user selection change the request is replayed at Input priority on a
                // copy of the list, so later changes by the caller do not affect it.
                if (_inSelectionChangedByUser > 0)
                {
                    // Defer this selection request until the WPF selection in progress is finished
                    var valueCopy = value.ToList();
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        SelectedIndexes = valueCopy;
                    }), DispatcherPriority.Input);
                    return;
                }
                // The counter keeps these code-driven changes from being reported as user
                // selection. Each index must be valid in _expandedItems.
                try
                {
                    _blockSelectionChanged++;
                    expandedListBox.SelectedItems.Clear();
                    foreach (int idx in value)
                    {
                        expandedListBox.SelectedItems.Add(_expandedItems[idx]);
                    }

                    // The anchor becomes the first selected cell of the current SelectedItem, or
                    // null when no cell is selected.
                    DataGridCellInfo? selected = null;
                    if (expandedListBox.SelectedCells.Any())
                    {
                        selected = expandedListBox.SelectedCells.FirstOrDefault(c => c.Item == expandedListBox.SelectedItem);
                    }
                    SetSelectionAnchor(expandedListBox, selected);
                }
                finally
                {
                    _blockSelectionChanged--;
                }
            }
        }

        /// <summary>
        /// Reads 0 while Height is unset (NaN) and truncates fractions, e.g. 104.7 reads 104.
        /// Writes are remembered only above CollapsedHeight and applied only when UserCanExpand;
        /// e.g. 15 with CollapsedHeight 20 is not remembered.
        /// </summary>
        public int UserHeight
        {
            get => double.IsNaN(Height) ? 0 : (int)Height;
            set
            {
                if (value > CollapsedHeight)
                    _lastExpandedHeight = value;
                if (UserCanExpand)
                    Height = value;
            }
        }

        public bool UserCanExpand
        {
            get => (bool)GetValue(UserCanExpandProperty);
            set => SetValue(UserCanExpandProperty, value);
        }

        public double CollapsedHeight
        {
            get => (double)GetValue(CollapsedHeightProperty);
            set => SetValue(CollapsedHeightProperty, value);
        }

        public double CollapseThreshold
        {
            get => (double)GetValue(CollapseThresholdProperty);
            set => SetValue(CollapseThresholdProperty, value);
        }

        public ObservableCollectionEx<ObjectSelectControlItem> Items
        {
            get => (ObservableCollectionEx<ObjectSelectControlItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        /// <summary>
        /// Items of the buttons element, so callers can add their own buttons.
        /// </summary>
        public ItemCollection Buttons => buttons.Items;

        public ItemCollection SingleObjectButtons => singleObjectButtons.Items;

        public DataGridGridLinesVisibility GridLinesVisibility
        {
            get => expandedListBox.GridLinesVisibility;
            set => expandedListBox.GridLinesVisibility = value;
        }

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public bool DisableSearch
        {
            get => (bool)GetValue(DisableSearchProperty);
            set => SetValue(DisableSearchProperty, value);
        }

        public bool IsObjectColumnSortable
        {
            get => (bool)GetValue(IsObjectColumnSortableProperty);
            set => SetValue(IsObjectColumnSortableProperty, value);
        }

        private static void OnIsObjectColumnSortableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ObjectSelectControl self = (ObjectSelectControl)d;
            self.SyncColumnSortings();
        }

        public Color ActiveBorderColor
        {
            get => (Color)GetValue(ActiveBorderColorProperty);
            set => SetValue(ActiveBorderColorProperty, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader> ColumnHeaders
        {
            get => (System.Collections.ObjectModel.ObservableCollection<ICustomListViewHeader>)GetValue(ColumnHeadersProperty);
            protected set => SetValue(ColumnHeadersPropertyKey, value);
        }

        public DataTemplate ColumnHeaderTemplate
        {
            get => (DataTemplate)GetValue(ColumnHeaderTemplateProperty);
            set => SetValue(ColumnHeaderTemplateProperty, value);
        }

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        /// <summary>
        /// IsExpanded follows Height: with CollapsedHeight 20, Height 20 gives false and 20.5 gives
        /// true. The counter stops OnIsExpandedChanged from writing Height back.
        /// </summary>
        private static void OnHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ObjectSelectControl self = (ObjectSelectControl)d;
            try
            {
                self._blockExpandedUpdate++;
                self.IsExpanded = (double)e.NewValue > self.CollapsedHeight;
            }
            finally
            {
                self._blockExpandedUpdate--;
            }
        }
    }
}
