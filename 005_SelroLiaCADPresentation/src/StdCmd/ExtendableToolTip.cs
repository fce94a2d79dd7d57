/*
 * Shows a tooltip that starts with only its short text and, after a delay, expands to show the
 * extended text, an image and tables. Extended text may contain Table XML fragments. These are cut
 * out of the text, deserialized and laid out in two grids, one above the text and one below it. A
 * DispatcherTimer started on Loaded expands the tooltip after 1.5 seconds. When
 * IsDontShowBoxAppearable is set, five seconds later it opens a popup copy with a checkbox for
 * Application.Options.ShowExtendedToolTips. Unloaded stops the timer and collapses the tooltip
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using SelroLia.CAD.Presentation.Properties;
using SelroLia.CAD.Presentation.StdCmd.FormattedHint;
using SelroLia.CAD.Presentation.Utils;
using Table = SelroLia.CAD.Presentation.StdCmd.FormattedHint.Table;
using FontWeight = SelroLia.CAD.Presentation.StdCmd.FormattedHint.FontWeight;

namespace SelroLia.CAD.Presentation.StdCmd
{
    /// <summary>
    /// Логика взаимодействия для ExtendableToolTip.xaml
    /// </summary>
    public partial class ExtendableToolTip : UserControl
    {
        /// <summary>
        /// The raw value last given to ExtendedText, table fragments included. It lets repeated
        /// assignments be skipped and is handed to the popup copy so the copy parses the same
        /// tables.
        /// </summary>
        string _prevExtendedHint;
        System.Windows.Threading.DispatcherTimer _timer;
        /// <summary>
        /// Whether the extended parts are visible now; only ChangeExtendedState writes it.
        /// </summary>
        bool _extended;
        bool _instantExtend;

        readonly string TableTagStartSearch = "<Table";
        readonly string TableTagEndSearch = "</Table>";

        public ExtendableToolTip()
        {
            InitializeComponent();
            Loaded += ExtendableToolTip_Loaded;
            Unloaded += ExtendableToolTip_Unloaded;
        }

        /// <summary>
        /// Used only for the popup copy. It attaches no Loaded or Unloaded handlers, so the copy
        /// runs no timer of its own and is not collapsed when unloaded.
        /// </summary>
        private ExtendableToolTip(bool forPopup)
        {
            InitializeComponent();
        }

        public bool InstantExtend
        {
            get => _instantExtend;
            // Setting true expands at once, while setting false does not collapse a tooltip that
            // is already expanded.
            set
            {
                _instantExtend = value;
                if (_instantExtend)
                {
                    ChangeExtendedState(true);
                }
            }
        }

        public bool IsDontShowBoxAppearable { get; set; }

        public string ShortText
        {
            get => shortTextBox.Text;
            set => shortTextBox.Text = value;
        }

        public string ExtendedText
        {
            get => extendedTextBox.Text;
            // The getter returns the shown text with the tables removed and trimmed, not the value
            // that was set.
            set => SetExtendedText(value);
        }

        public ImageSource ImageSource
        {
            get => image.Source;
            set => image.Source = value;
        }

        private void SetExtendedText(string value)
        {
            if (_prevExtendedHint == value)
            {
                return;
            }

            _prevExtendedHint = value;

            var tables = new List<Table>();

            int index = -1;

            // Each pass removes the first remaining table fragment, so every search starts again
            // from the beginning of the string. For example, A followed by one fragment and then B
            // yields one table and the text AB. A null value ends the loop at once, with no tables
            // and a null text.
            do
            {
                index = value?.IndexOf(TableTagStartSearch) ?? -1;
                if (index >= 0)
                {
                    var endIndex = value.IndexOf(TableTagEndSearch, index);
                    if (endIndex > 0)
                    {
                        var count = endIndex - index + TableTagEndSearch.Length;
                        // When the fragment deserializes to null it is still removed from the
                        // text, just not added as a table.
                        var par = XmlSerializeHelper.FromXmlString<Table>(value.Substring(index, count));
                        if (par != null)
                        {
                            tables.Add(par);
                        }
                        value = value.Remove(index, count);
                    }
                    else
                    {
                        // Without a closing tag, everything from the opening tag to the end of the
                        // text is dropped.
                        value = value.Remove(index);
                    }
                }
            } while (index >= 0);

            UpdateTables(tables);

            extendedTextBox.Text = value?.Trim();
        }

        private void UpdateTables(List<Table> tables)
        {
            // Both grids are emptied on every call so tables from earlier text do not remain.
            var allGrids = new[] { beforeTable, afterTable };

            foreach (var grid in allGrids)
            {
                grid.Children.Clear();
                grid.ColumnDefinitions.Clear();
                grid.RowDefinitions.Clear();
            }

            // Skips null tables and tables with no non-empty cell value, so a table of only blank
            // cells adds no rows or columns.
            foreach (var table in tables.Where(t => t != null && t.Cells?.Any(c => !string.IsNullOrEmpty(c.Value)) == true))
            {
                Grid grid = null;
                // Top tables go above the text, and each of their Default styles is replaced by
                // centered, bold and big on the Table object itself. Every other placement goes to
                // afterTable.
                if (table.Placement == Placement.Top)
                {
                    grid = beforeTable;
                    if (table.Alignment == Alignment.Default)
                    {
                        table.Alignment = Alignment.Center;
                    }
                    if (table.VAlignment == VAlignment.Default)
                    {
                        table.VAlignment = VAlignment.Center;
                    }
                    if (table.FontWeight == FormattedHint.FontWeight.Default)
                    {
                        table.FontWeight = FormattedHint.FontWeight.Bold;
                    }
                    if (table.FontSize == FormattedHint.FontSize.Default)
                    {
                        table.FontSize = FormattedHint.FontSize.Big;
                    }
                }
                else
                {
                    grid = afterTable;
                }

                // Makes the grid big enough for both the declared size and the highest cell index.
                // For example, Columns 2 with cells in columns 0 and 3 gives 4 columns. Both
                // counts are kept at least 1.
                var columns = Math.Max(table.Columns, table.Cells.Max(c => c.Column) + 1);
                if (columns < 1) columns = 1;
                var rows = Math.Max(table.Rows, table.Cells.Max(c => c.Row) + 1);
                if (rows < 1) rows = 1;

                for (int i = 0; i < columns; i++)
                {
                    // Columns share the width equally and rows size to their content.
                    grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                }

                for (int r = 0; r < rows; r++)
                {
                    grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                }

                foreach (var c in table.Cells.Where(c => !string.IsNullOrEmpty(c.Value)))
                {
                    var textBlock = new TextBlock()
                    {
                        Text = c.Value,
                        TextWrapping = TextWrapping.Wrap,
                        Margin = new Thickness(5) { Left = 5, Right = 5, Top = 2, Bottom = 2 }
                    };

                    // Negative positions are clamped to the first row or column.
                    Grid.SetColumn(textBlock, Math.Max(0, c.Column));
                    Grid.SetRow(textBlock, Math.Max(0, c.Row));

                    // Bold on either the cell or the table is shown as DemiBold.
                    if (c.FontWeight == FormattedHint.FontWeight.Bold || table.FontWeight == FormattedHint.FontWeight.Bold)
                    {
                        textBlock.FontWeight = System.Windows.FontWeights.DemiBold;
                    }

                    // The cell's alignment wins over the table's, and when both are Default the
                    // TextBlock keeps its own default.
                    if (c.Alignment != Alignment.Default)
                    {
                        textBlock.TextAlignment = convert(c.Alignment);
                    }
                    else if (table.Alignment != Alignment.Default)
                    {
                        textBlock.TextAlignment = convert(table.Alignment);
                    }

                    if (c.VAlignment != VAlignment.Default)
                    {
                        textBlock.VerticalAlignment = convert(c.VAlignment);
                    }
                    else if (table.VAlignment != VAlignment.Default)
                    {
                        textBlock.VerticalAlignment = convert(table.VAlignment);
                    }

                    // Big on either the cell or the table sets size 14; otherwise the inherited
                    // size is kept.
                    if (c.FontSize == FormattedHint.FontSize.Big || table.FontSize == FormattedHint.FontSize.Big)
                    {
                        textBlock.FontSize = 14;
                    }

                    grid.Children.Add(textBlock);
                }
            }
        }

        /// <summary>
        /// Default and any other unmapped value fall back to Left.
        /// </summary>
        private TextAlignment convert(Alignment alignment)
        {
            switch (alignment)
            {
                case Alignment.Left:
                    return TextAlignment.Left;
                case Alignment.Center:
                    return TextAlignment.Center;
                case Alignment.Right:
                    return TextAlignment.Right;
            }

            return TextAlignment.Left;
        }

        /// <summary>
        /// Default and any other unmapped value fall back to Top.
        /// </summary>
        private VerticalAlignment convert(VAlignment alignment)
        {
            switch (alignment)
            {
                case VAlignment.Top:
                    return VerticalAlignment.Top;
                case VAlignment.Center:
                    return VerticalAlignment.Center;
                case VAlignment.Bottom:
                    return VerticalAlignment.Bottom;
            }

            return VerticalAlignment.Top;
        }

        private void ExtendableToolTip_Loaded(object sender, RoutedEventArgs e)
        {
            // A tooltip with InstantExtend opens already expanded, so the timer below starts with
            // the interval for the extended state.
            if (InstantExtend)
            {
                ChangeExtendedState(true);
            }

            StartTimer();
        }

        private void ExtendableToolTip_Unloaded(object sender, RoutedEventArgs e)
        {
            // Collapsing here makes the next showing start from the short state again.
            StopTimer();
            ChangeExtendedState(false);
        }

        private void ChangeExtendedState(bool extended)
        {
            // Does nothing when the state is unchanged; the short text turns bold while extended.
            if (extended != _extended)
            {
                var visibility = extended ? Visibility.Visible : Visibility.Collapsed;
                shortTextBox.FontWeight = extended ? FontWeights.Bold : FontWeights.Normal;
                extendedTextBox.Visibility = visibility;
                image.Visibility = visibility;
                beforeTable.Visibility = visibility;
                afterTable.Visibility = visibility;
                _extended = extended;
            }
        }

        private void StartTimer()
        {
            // The timer and its Tick handler are set up once, so later Loaded events reuse them.
            if (_timer == null)
            {
                _timer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal);
                _timer.Tick += TimerTick;
            }

            var span = GetTimerSpan();
            // A zero span means there is no further step, so the timer is not started.
            if (span != TimeSpan.Zero)
            {
                _timer.Interval = span;
                _timer.Start();
            }
        }

        private void StopTimer()
        {
            _timer?.Stop();
        }

        /// <summary>
        /// The wait before the next step: 1.5 seconds to expand, 5 seconds from expanded to the
        /// popup when IsDontShowBoxAppearable is set, and zero when expanded without it.
        /// </summary>
        private TimeSpan GetTimerSpan()
        {
            if (!_extended)
            {
                return TimeSpan.FromSeconds(1.5);
            }

            if (!IsDontShowBoxAppearable)
            {
                return TimeSpan.Zero;
            }

            return TimeSpan.FromSeconds(5);
        }

        /// <summary>
        /// The first tick expands the tooltip and keeps the timer running with the new interval
        /// only if a popup step follows. A tick in the expanded state opens the popup when allowed,
        /// then stops. For example, with the box allowed and no InstantExtend, the tooltip expands
        /// 1.5 seconds after loading and the popup appears at 6.5 seconds.
        /// </summary>
        void TimerTick(object sender, EventArgs e)
        {
            if (!_extended)
            {
                ChangeExtendedState(true);
                var span = GetTimerSpan();
                if (span == TimeSpan.Zero)
                {
                    StopTimer();
                }
                else
                {
                    _timer.Interval = span;
                }
            }
            else
            {
                if (IsDontShowBoxAppearable)
                {
                    AddDontShowBox();
                    StopTimer();
                }
                else
                {
                    StopTimer();
                }
            }
        }

        private void AddDontShowBox()
        {
            if (!IsDontShowBoxAppearable)
            {
                return;
            }

            // The popup is built only when this control's Parent is a ToolTip whose
            // PlacementTarget is a FrameworkElement.
            var parent = Parent as ToolTip;
            var placement = parent?.PlacementTarget;
            var owner = placement as FrameworkElement;
            if (owner != null)
            {
                var cb = new CheckBox()
                {
                    Content = Properties.Resources.StdCmd_ShowExtendedToolTips,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(5) { Left = 5, Right = 5, Top = 2, Bottom = 2 },
                    IsChecked = Application.Options.ShowExtendedToolTips
                };

                // Each click writes the option, with checked meaning extended tooltips stay on.
                cb.Click += (a, b) => Application.Options.ShowExtendedToolTips = cb.IsChecked == true;

                // The copy gets the raw extended text so it rebuilds the same tables. It is
                // expanded right away because its private constructor starts no timer.
                var tooltip = new ExtendableToolTip(true)
                {
                    ShortText = ShortText,
                    ExtendedText = _prevExtendedHint,
                    ImageSource = ImageSource,
                    Foreground = parent.Foreground
                };

                tooltip.ChangeExtendedState(true);

                tooltip.stackPanel.Children.Add(new Separator());
                tooltip.stackPanel.Children.Add(cb);

                // The border copies the tooltip's chrome and uses its current size as a minimum,
                // so the popup covers the tooltip it replaces.
                var border = new Border()
                {
                    Padding = parent.Padding,
                    BorderThickness = parent.BorderThickness,
                    BorderBrush = parent.BorderBrush,
                    Background = parent.Background,
                    MinWidth = parent.ActualWidth,
                    MinHeight = parent.ActualHeight,
                    Child = tooltip
                };

                // StaysOpen false lets a click outside close the popup.
                var popup = new Popup()
                {
                    PlacementTarget = owner,
                    Child = border,
                    StaysOpen = false,
                    PopupAnimation = PopupAnimation.Fade,
                    Placement = PlacementMode.Custom,
                    UseLayoutRounding = parent.UseLayoutRounding,
                    SnapsToDevicePixels = parent.SnapsToDevicePixels
                };

                // Setting the font as inherited text properties on the popup makes the copy's text
                // match the tooltip's.
                TextElement.SetFontFamily(popup, TextElement.GetFontFamily(parent));
                TextElement.SetFontSize(popup, TextElement.GetFontSize(parent));
                TextElement.SetFontStretch(popup, TextElement.GetFontStretch(parent));
                TextElement.SetFontStyle(popup, TextElement.GetFontStyle(parent));
                TextElement.SetFontWeight(popup, TextElement.GetFontWeight(parent));

                // Puts the popup's top-left at the tooltip's top-left, translated into the owner's
                // coordinates. If the translation throws, the error is logged and no placement is
                // offered.
                popup.CustomPopupPlacementCallback = (popupSize, targetSize, offset) =>
                {
                    try
                    {
                        var placements = new[]
                        {
                            new CustomPopupPlacement(parent.TranslatePoint(new System.Windows.Point(0, 0), owner), PopupPrimaryAxis.Vertical),
                        };

                        return placements;
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.ToString());
                        return new CustomPopupPlacement[0];
                    }
                };

                // Closes the popup 0.75 seconds after this tooltip unloads.
                var closeTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Normal)
                {
                    Interval = TimeSpan.FromSeconds(0.75)
                };

                closeTimer.Tick += (a, b) =>
                {
                    try
                    {
                        closeTimer.Stop();
                        if (popup.IsOpen)
                        {
                            popup.IsOpen = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.ToString());
                    }
                };

                // Mouse movement over the popup restarts the countdown only while it is running,
                // so hovering keeps the popup open after the tooltip is gone.
                popup.MouseMove += (a, b) =>
                {
                    if (closeTimer?.IsEnabled == true)
                    {
                        closeTimer.Stop();
                        closeTimer.Start();
                    }
                };

                // The countdown starts only when the original tooltip unloads.
                Unloaded += (a, b) =>
                {
                    closeTimer.Start();
                };

                popup.Closed += (a, b) =>
                {
                    // Clearing PlacementTarget detaches the closed popup from the owner element.
                    popup.PlacementTarget = null;
                };

                popup.IsOpen = true;
            }
        }
    }
}
