/*
 * Builds a borderless, code-only WPF window that lists log entries from the shared
 * InMemoryLogSink.Entries collection in a four-column GridView. The constructor builds every
 * control and then attaches the filtered collection view. After that, level toggles and the search
 * box rebuild filter state and call RefreshFilter. Each change to the sink collection re-runs the
 * filter, updates the two count labels and, if enabled, scrolls to the last visible row. Copy
 * formats the selected entries as text for the clipboard. The close button and Escape hide the
 * window instead of closing it, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Serilog.Events;
using Color = System.Windows.Media.Color;

namespace VelraTix.Diagnostics
{
    /// <summary>
    /// Live log viewer window.
    /// Shows the Serilog log entries captured in memory in real-time with
    /// level filtering, search, auto-scroll and copy support.
    /// </summary>
    public class DebugLogWindow : Window
    {
        /// <summary>
        /// This is the default view of the sink's collection, and its Filter is ApplyFilter. The
        /// default view is shared by every binding to that same collection on this thread, so the
        /// filter also applies wherever else the collection is bound directly.
        /// </summary>
        private readonly ICollectionView _view;

        // ── Colour palette ────────────────────────────────────────────────────
        private static readonly SolidColorBrush BrushBg = Brush("#1A1A2E");
        private static readonly SolidColorBrush BrushSurface = Brush("#16213E");
        private static readonly SolidColorBrush BrushBorder = Brush("#0F3460");
        private static readonly SolidColorBrush BrushMuted = Brush("#888899");
        private static readonly SolidColorBrush BrushPrimary = Brush("#E0E0F0");
        private static readonly SolidColorBrush BrushViolet = Brush("#7B61FF");

        /// <summary>
        /// Parses a "#RRGGBB" string through ColorConverter. A malformed string makes
        /// ConvertFromString throw, so a typo in any palette field fails when the type is first
        /// initialised.
        /// </summary>
        private static SolidColorBrush Brush(string hex) =>
            new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex)!);

        // ── UI Elements ───────────────────────────────────────────────────────
        private readonly ListView _listView;
        private readonly TextBlock _countLabel;
        private readonly TextBlock _statusBarText;
        private readonly CheckBox _autoScroll;
        private readonly TextBox _searchBox;
        /// <summary>
        /// The six level toggles, one for each Serilog level. LevelFilter_Changed reads all six
        /// together to rebuild _hiddenLevels, so all of them must be assigned before any of their
        /// events can fire.
        /// </summary>
        private readonly ToggleButton _toggleVrb, _toggleDbg, _toggleInf,
                                      _toggleWrn, _toggleErr, _toggleFtl;

        // ── State ─────────────────────────────────────────────────────────────
        private string _searchText = string.Empty;
        /// <summary>
        /// These are the levels that ApplyFilter rejects. LevelFilter_Changed rebuilds the set from
        /// the toggle states rather than adding or removing a single level.
        /// </summary>
        private readonly HashSet<LogEventLevel> _hiddenLevels = new();

        public DebugLogWindow()
        {
            Title = "VelraTix — Debug Log Viewer";
            Width = 1100;
            Height = 700;
            MinWidth = 800;
            MinHeight = 400;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // With no system chrome and a transparent background, only the rounded border and its
            // drop shadow are drawn. That is why the title bar below handles dragging itself and
            // the window draws its own close button.
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            Topmost = false;

            // Outer frame - with shadow via DropShadowEffect
            var outer = new Grid
            {
                Margin = new Thickness(12),
                Effect = new DropShadowEffect
                {
                    Color = Colors.Black,
                    ShadowDepth = 0,
                    BlurRadius = 20,
                    Opacity = 0.7
                }
            };

            var border = new Border
            {
                CornerRadius = new CornerRadius(10),
                Background = BrushBg,
                BorderBrush = BrushBorder,
                BorderThickness = new Thickness(1)
            };
            outer.Children.Add(border);

            // There are four rows: a 44 px title bar, a 40 px toolbar, the list taking all
            // remaining height, and a 24 px status bar. At the 400 px minimum height, the list
            // keeps 292 px.
            var root = new Grid();
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });   // title
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });   // toolbar
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }); // list
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24) });   // status
            border.Child = root;

            // Title bar
            var titleBar = new Border
            {
                CornerRadius = new CornerRadius(10, 10, 0, 0),
                Background = BrushSurface,
            };
            // DragMove is only allowed while the left button is down, so other buttons are ignored
            // here.
            titleBar.MouseDown += (s, e) => { if (e.ChangedButton == MouseButton.Left) DragMove(); };
            Grid.SetRow(titleBar, 0);
            root.Children.Add(titleBar);

            var titleGrid = new Grid { Margin = new Thickness(16, 0, 16, 0) };
            titleBar.Child = titleGrid;

            var titleLeft = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center
            };
            titleLeft.Children.Add(new Ellipse
            {
                Width = 8,
                Height = 8,
                Fill = Brush("#A8E6A0")
            });
            titleLeft.Children.Add(new TextBlock
            {
                Text = "Debug Log Viewer",
                FontFamily = new FontFamily("Consolas"),
                FontSize = 13,
                FontWeight = FontWeights.Bold,
                Foreground = BrushPrimary,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 0, 0)
            });
            // Filled by UpdateStatusBar with "(shown / total)".
            _countLabel = new TextBlock
            {
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                Foreground = BrushMuted,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(8, 0, 0, 0)
            };
            titleLeft.Children.Add(_countLabel);
            titleGrid.Children.Add(titleLeft);

            var titleRight = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };

            _autoScroll = new CheckBox
            {
                Content = "Auto-scroll",
                IsChecked = true,
                Foreground = BrushMuted,
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 8, 0)
            };
            titleRight.Children.Add(_autoScroll);

            // Clearing the shared collection raises CollectionChanged. Entries_CollectionChanged
            // then refreshes the view as well.
            titleRight.Children.Add(MakeToolBtn("Clear", (s, e) =>
            {
                InMemoryLogSink.Entries.Clear();
                UpdateStatusBar();
            }, new Thickness(0, 0, 6, 0)));

            titleRight.Children.Add(MakeToolBtn("Copy Selected", CopyButton_Click,
                new Thickness(0, 0, 6, 0)));

            // Hide keeps the window and its CollectionChanged subscription alive. The Closed
            // handler removes the subscription only when the window is really closed.
            titleRight.Children.Add(MakeToolBtn("✕", (s, e) => Hide(),
                new Thickness(0), 28));

            titleGrid.Children.Add(titleRight);

            // Toolbar
            var toolbar = new Border
            {
                Background = BrushSurface,
                BorderBrush = BrushBorder,
                BorderThickness = new Thickness(0, 0, 0, 1)
            };
            Grid.SetRow(toolbar, 1);
            root.Children.Add(toolbar);

            var filterPanel = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(12, 0, 12, 0)
            };
            toolbar.Child = filterPanel;

            filterPanel.Children.Add(new TextBlock
            {
                Text = "LEVEL:",
                Foreground = BrushMuted,
                FontFamily = new FontFamily("Consolas"),
                FontSize = 10,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 8, 0)
            });

            // The checked states passed here must match the levels the constructor adds to
            // _hiddenLevels further down. The Checked and Unchecked handlers are attached only
            // afterwards, so setting IsChecked here never runs LevelFilter_Changed.
            _toggleVrb = MakeLevelToggle("VRB", "#888888", false);
            _toggleDbg = MakeLevelToggle("DBG", "#A0C8FF", false);
            _toggleInf = MakeLevelToggle("INF", "#A8E6A0", true);
            _toggleWrn = MakeLevelToggle("WRN", "#FFD070", true);
            _toggleErr = MakeLevelToggle("ERR", "#FF7070", true);
            _toggleFtl = MakeLevelToggle("FTL", "#FF40FF", true);

            foreach (var tb in new[] { _toggleVrb, _toggleDbg, _toggleInf,
                                       _toggleWrn, _toggleErr, _toggleFtl })
            {
                tb.Checked += LevelFilter_Changed;
                tb.Unchecked += LevelFilter_Changed;
                filterPanel.Children.Add(tb);
            }

            filterPanel.Children.Add(new Rectangle
            {
                Width = 1,
                Fill = BrushBorder,
                VerticalAlignment = VerticalAlignment.Stretch,
                Margin = new Thickness(8, 4, 8, 4)
            });

            filterPanel.Children.Add(new TextBlock
            {
                Text = "FILTER:",
                Foreground = BrushMuted,
                FontFamily = new FontFamily("Consolas"),
                FontSize = 10,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 8, 0)
            });

            var searchBorder = new Border
            {
                CornerRadius = new CornerRadius(4),
                BorderBrush = BrushBorder,
                BorderThickness = new Thickness(1),
                Background = BrushBorder,
                VerticalAlignment = VerticalAlignment.Center
            };
            _searchBox = new TextBox
            {
                Width = 240,
                Padding = new Thickness(6, 3, 6, 3),
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                Foreground = BrushPrimary,
                CaretBrush = BrushPrimary
            };
            // The handler calls RefreshFilter, which uses _view, and _view is only assigned
            // further down. No text is set between this line and that assignment.
            _searchBox.TextChanged += SearchBox_TextChanged;
            searchBorder.Child = _searchBox;
            filterPanel.Children.Add(searchBorder);

            // Setting Text to empty raises TextChanged, which clears _searchText and refreshes the
            // view through the normal handler.
            filterPanel.Children.Add(MakeToolBtn("✕", (s, e) => _searchBox.Text = string.Empty,
                new Thickness(4, 0, 0, 0), 22));

            // Log list
            _listView = new ListView
            {
                Background = BrushBg,
                BorderThickness = new Thickness(0),
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                SelectionMode = SelectionMode.Extended,
                AlternationCount = 2
            };

            VirtualizingPanel.SetIsVirtualizing(_listView, true);
            // Recycling reuses row containers while scrolling, so a long log only creates controls
            // for the visible rows.
            VirtualizingPanel.SetVirtualizationMode(_listView, VirtualizationMode.Recycling);
            ScrollViewer.SetHorizontalScrollBarVisibility(_listView, ScrollBarVisibility.Auto);
            ScrollViewer.SetVerticalScrollBarVisibility(_listView, ScrollBarVisibility.Auto);

            var gridView = new GridView();
            // HH is the 24-hour clock with milliseconds, so an entry at 2:03:22.517 pm shows as
            // "14:03:22.517".
            gridView.Columns.Add(MakeColumn("Time", 75, e => e.Timestamp.ToString("HH:mm:ss.fff"), BrushMuted));
            // With useLevel set, the foreground comes from the entry's Level and not from a fixed
            // brush, so null is passed for the brush.
            gridView.Columns.Add(MakeColumn("Lvl", 38, e => e.LevelShort, null, bold: true, useLevel: true));
            gridView.Columns.Add(MakeColumn("Category", 180, e => e.Category, Brush("#8888CC"), trim: true));
            gridView.Columns.Add(MakeMessageColumn(720));
            _listView.View = gridView;

            var itemStyle = new Style(typeof(ListViewItem));
            itemStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0, 1, 0, 1)));
            itemStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(0)));
            itemStyle.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));
            itemStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty,
                System.Windows.HorizontalAlignment.Stretch));

            // The two alternation triggers set the striped backgrounds. The trigger for index 0
            // repeats the window background, so only odd rows stand out.
            var altTrigger = new Trigger
            {
                Property = ItemsControl.AlternationIndexProperty,
                Value = 0
            };
            altTrigger.Setters.Add(new Setter(Control.BackgroundProperty,
                Brush("#1A1A2E")));
            var altTrigger2 = new Trigger
            {
                Property = ItemsControl.AlternationIndexProperty,
                Value = 1
            };
            altTrigger2.Setters.Add(new Setter(Control.BackgroundProperty,
                Brush("#1E1E32")));

            var selTrigger = new Trigger
            {
                Property = ListViewItem.IsSelectedProperty,
                Value = true
            };
            selTrigger.Setters.Add(new Setter(Control.BackgroundProperty,
                Brush("#2A3A5A")));

            itemStyle.Triggers.Add(altTrigger);
            itemStyle.Triggers.Add(altTrigger2);
            // The selection trigger is added last. When a row is both selected and striped, this
            // later trigger's background wins.
            itemStyle.Triggers.Add(selTrigger);

            _listView.ItemContainerStyle = itemStyle;

            Grid.SetRow(_listView, 2);
            root.Children.Add(_listView);

            // Status bar
            var statusBar = new Border
            {
                Background = BrushSurface,
                CornerRadius = new CornerRadius(0, 0, 10, 10),
                BorderBrush = BrushBorder,
                BorderThickness = new Thickness(0, 1, 0, 0)
            };
            Grid.SetRow(statusBar, 3);
            root.Children.Add(statusBar);

            _statusBarText = new TextBlock
            {
                Margin = new Thickness(12, 0, 12, 0),
                FontFamily = new FontFamily("Consolas"),
                FontSize = 10,
                Foreground = BrushMuted,
                VerticalAlignment = VerticalAlignment.Center
            };
            statusBar.Child = _statusBarText;

            Content = outer;

            // The view is created before the Verbose and Debug levels are added to _hiddenLevels
            // below, so the view is refreshed again once those two levels are added.
            _view = CollectionViewSource.GetDefaultView(InMemoryLogSink.Entries);
            _view.Filter = ApplyFilter;
            _listView.ItemsSource = _view;

            _hiddenLevels.Add(LogEventLevel.Verbose);
            _hiddenLevels.Add(LogEventLevel.Debug);
            _view.Refresh();

            InMemoryLogSink.Entries.CollectionChanged += Entries_CollectionChanged;
            UpdateStatusBar();

            // This is the only place the handler is detached. Hiding the window leaves it
            // attached, so a hidden window keeps refreshing its view on every log change.
            Closed += (_, _) =>
            {
                InMemoryLogSink.Entries.CollectionChanged -= Entries_CollectionChanged;
            };
        }

        // ── Toolbar button factory ─────────────────────────────────────────────

        private static Button MakeToolBtn(string label, RoutedEventHandler click,
                                          Thickness margin, double width = double.NaN)
        {
            // Buttons default to automatic width, with padding taken from the text.
            var btn = new Button
            {
                Content = label,
                Margin = margin,
                Padding = new Thickness(10, 4, 10, 4),
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                BorderThickness = new Thickness(0),
                Cursor = Cursors.Hand,
                Background = BrushBorder,
                Foreground = BrushPrimary
            };
            // A NaN width means the button sizes itself. A fixed width, such as 28 px for the
            // close glyph, also removes the padding so the glyph is not squeezed.
            if (!double.IsNaN(width))
            {
                btn.Width = width;
                btn.Padding = new Thickness(0);
            }
            btn.Click += click;
            return btn;
        }

        private static ToggleButton MakeLevelToggle(string label, string colorHex, bool isChecked)
        {
            // The level colour becomes the button background, and the text uses the dark window
            // background colour. Unchecked toggles are dimmed to 0.45 opacity, and
            // LevelFilter_Changed keeps that in step later.
            var col = Brush(colorHex);
            var tb = new ToggleButton
            {
                Content = label,
                IsChecked = isChecked,
                Background = col,
                Foreground = Brush("#1A1A2E"),
                BorderThickness = new Thickness(0),
                Padding = new Thickness(8, 3, 8, 3),
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                FontWeight = FontWeights.Bold,
                Cursor = Cursors.Hand,
                Opacity = isChecked ? 1.0 : 0.45,
                Margin = new Thickness(0, 0, 4, 0)
            };
            return tb;
        }

        // ── Grid column factory ────────────────────────────────────────────────

        private static GridViewColumn MakeColumn(string header, double width,
                                                  Func<LogEntry, string> getText,
                                                  SolidColorBrush? fg,
                                                  bool bold = false, bool useLevel = false,
                                                  bool trim = false)
        {
            // Each cell is a TextBlock built from a factory. The binding has no path, so its
            // source is the whole LogEntry, and FuncConverter turns that entry into text with
            // getText.
            var col = new GridViewColumn { Header = header, Width = width };
            var template = new DataTemplate();
            var tb = new FrameworkElementFactory(typeof(TextBlock));
            tb.SetBinding(TextBlock.TextProperty,
                new Binding { Converter = new FuncConverter(getText) });
            // useLevel takes priority over fg. When both are given, the fixed brush is ignored.
            if (useLevel)
                tb.SetBinding(TextBlock.ForegroundProperty,
                    new Binding("Level") { Converter = new LevelToBrushConverter() });
            else if (fg is not null)
                tb.SetValue(TextBlock.ForegroundProperty, fg);
            if (bold)
                tb.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            tb.SetValue(TextBlock.FontFamilyProperty, new FontFamily("Consolas"));
            tb.SetValue(TextBlock.FontSizeProperty, 11.0);
            if (trim)
            {
                // Trimming cuts long categories at the 180 px column edge and adds an ellipsis.
                tb.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                // Show full text on hover so trimmed categories are still readable
                tb.SetBinding(FrameworkElement.ToolTipProperty,
                    new Binding { Converter = new FuncConverter(getText) });
            }
            template.VisualTree = tb;
            col.CellTemplate = template;
            return col;
        }

        /// <summary>
        /// Each message cell stacks two TextBlocks. The message stays on one line in its level
        /// colour. The exception text below it wraps and is smaller.
        /// </summary>
        private static GridViewColumn MakeMessageColumn(double width)
        {
            var col = new GridViewColumn { Header = "Message", Width = width };
            var template = new DataTemplate();
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, System.Windows.Controls.Orientation.Vertical);

            var msgTb = new FrameworkElementFactory(typeof(TextBlock));
            msgTb.SetBinding(TextBlock.TextProperty, new Binding("Message"));
            msgTb.SetBinding(TextBlock.ForegroundProperty,
                new Binding("Level") { Converter = new LevelToBrushConverter() });
            msgTb.SetValue(TextBlock.FontFamilyProperty, new FontFamily("Consolas"));
            msgTb.SetValue(TextBlock.FontSizeProperty, 11.0);
            msgTb.SetValue(TextBlock.TextWrappingProperty, TextWrapping.NoWrap);
            panel.AppendChild(msgTb);

            var excTb = new FrameworkElementFactory(typeof(TextBlock));
            excTb.SetBinding(TextBlock.TextProperty, new Binding("Exception"));
            // Visibility is bound to Exception through NullToVisibilityConverter, so the second
            // line's layout depends on whether the entry has exception text.
            excTb.SetBinding(UIElement.VisibilityProperty,
                new Binding("Exception") { Converter = new NullToVisibilityConverter() });
            excTb.SetValue(TextBlock.ForegroundProperty, Brush("#FF7070"));
            excTb.SetValue(TextBlock.FontFamilyProperty, new FontFamily("Consolas"));
            excTb.SetValue(TextBlock.FontSizeProperty, 10.0);
            excTb.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            panel.AppendChild(excTb);

            template.VisualTree = panel;
            col.CellTemplate = template;
            return col;
        }

        // ── Filtering ──────────────────────────────────────────────────────────

        private bool ApplyFilter(object obj)
        {
            // An entry passes only if its level is not hidden and, when a search is set, the
            // search text appears in its message, category or exception. For example, "db" matches
            // the message "Loaded DB pool" because the comparison ignores case.
            if (obj is not LogEntry entry) return false;
            if (_hiddenLevels.Contains(entry.Level)) return false;
            if (!string.IsNullOrEmpty(_searchText))
            {
                var q = _searchText;
                bool match =
                    entry.Message.Contains(q, StringComparison.OrdinalIgnoreCase) ||
                    entry.Category.Contains(q, StringComparison.OrdinalIgnoreCase) ||
                    (entry.Exception?.Contains(q, StringComparison.OrdinalIgnoreCase) ?? false);
                if (!match) return false;
            }
            return true;
        }

        /// <summary>
        /// Refresh re-runs ApplyFilter over every entry. The status bar is updated afterwards so
        /// its count reflects the new filter result.
        /// </summary>
        private void RefreshFilter()
        {
            _view.Refresh();
            UpdateStatusBar();
        }

        // ── Event handlers ─────────────────────────────────────────────────────

        private void LevelFilter_Changed(object sender, RoutedEventArgs e)
        {
            // Only the toggle that raised the event changes opacity. The others already show their
            // state.
            if (sender is ToggleButton toggled)
                toggled.Opacity = toggled.IsChecked == true ? 1.0 : 0.45;
            // The set is rebuilt from all six toggles, so the result never depends on which one
            // changed. For example, unchecking INF while VRB and DBG are off gives {Verbose,
            // Debug, Information}.
            _hiddenLevels.Clear();
            if (_toggleVrb.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Verbose);
            if (_toggleDbg.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Debug);
            if (_toggleInf.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Information);
            if (_toggleWrn.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Warning);
            if (_toggleErr.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Error);
            if (_toggleFtl.IsChecked != true) _hiddenLevels.Add(LogEventLevel.Fatal);
            RefreshFilter();
        }

        private void SearchBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The text is cached in a field so ApplyFilter does not read the control for every
            // entry.
            _searchText = _searchBox.Text;
            RefreshFilter();
        }

        private void ClearFilter_Click(object sender, RoutedEventArgs e) =>
            _searchBox.Text = string.Empty;

        /// <summary>
        /// Every change to the sink, whether an add or a clear, refreshes the whole view, updates
        /// the counts and optionally scrolls.
        /// </summary>
        private void Entries_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            _view.Refresh();
            UpdateStatusBar();
            if (_autoScroll.IsChecked == true)
                ScrollToBottom();
        }

        /// <summary>
        /// Items is the filtered view, so this scrolls to the last entry still visible, not the
        /// last one captured.
        /// </summary>
        private void ScrollToBottom()
        {
            if (_listView.Items.Count == 0) return;
            var last = _listView.Items[_listView.Items.Count - 1];
            _listView.ScrollIntoView(last);
        }

        private void UpdateStatusBar()
        {
            // total counts every captured entry. shown walks the filtered view and counts what
            // passes ApplyFilter. For example, 500 entries with 180 hidden at VRB/DBG give "(320 /
            // 500)".
            var total = InMemoryLogSink.Entries.Count;
            var shown = _view.Cast<LogEntry>().Count();
            _countLabel.Text = $"({shown} / {total})";
            _statusBarText.Text = $"{shown} entries shown  ·  {total} total captured  ·  Ctrl+F9 to toggle";
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            InMemoryLogSink.Entries.Clear();
            UpdateStatusBar();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            // Entries are copied in the order SelectedItems holds them. With nothing selected, the
            // clipboard is left as it was.
            var selected = _listView.SelectedItems.Cast<LogEntry>().ToList();
            if (selected.Count == 0) return;

            var sb = new System.Text.StringBuilder();
            foreach (var entry in selected)
            {
                // Each entry becomes one line, such as "14:03:22.517  INF  [Net.Client]
                // Connected", followed by its exception text on the next line when there is any.
                sb.Append(entry.Timestamp.ToString("HH:mm:ss.fff"));
                sb.Append("  ");
                sb.Append(entry.LevelShort);
                sb.Append("  [");
                sb.Append(entry.Category);
                sb.Append("]  ");
                sb.AppendLine(entry.Message);
                if (!string.IsNullOrEmpty(entry.Exception))
                    sb.AppendLine(entry.Exception);
            }

            // The clipboard is frequently held by another process, in which
            // case SetText throws. Retry briefly; a failed copy is never
            // worth crashing the window over.
            for (var attempt = 0; attempt < 10; attempt++)
            {
                // There are up to 10 attempts with a 15 ms pause between them, so the UI thread
                // waits at most about 150 ms. If every attempt fails, the copy is dropped without
                // any message.
                try { Clipboard.SetText(sb.ToString()); return; }
                catch (System.Runtime.InteropServices.ExternalException)
                { System.Threading.Thread.Sleep(15); }
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e) => Hide();

        private void TitleBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        /// <summary>
        /// Escape hides the window like the close button does. The key is marked handled before the
        /// base handler runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
