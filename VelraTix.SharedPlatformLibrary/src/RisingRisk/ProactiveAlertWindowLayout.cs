namespace VelraTix.SharedPlatformLibrary.RisingRisk;

using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Serilog;
using WinForms = System.Windows.Forms;

/// <summary>
/// Owns the floating alert window's geometry.
///
/// <para>Each relayout asks <see cref="ProactiveAlertWindowSizing"/> where the window belongs for the
/// current panel state and then applies that single placement. When animating, the height and top
/// move together on one easing curve.</para>
///
/// <para>Once a user drags a window border, that width and height are remembered, so the next
/// expansion uses them rather than snapping back to the layout baseline.</para>
///
/// <para>While the window is visible the owner geometry is re-read on
/// <see cref="SystemEvents.DisplaySettingsChanged"/> and on the anchor's
/// <see cref="Window.LocationChanged"/> and <see cref="FrameworkElement.SizeChanged"/>.</para>
///
/// <para>Everything is kept in device-independent units — WPF window coordinates are DIPs — so the same
/// limits apply at any display scaling.</para>
/// </summary>
internal sealed class ProactiveAlertWindowLayout : IDisposable
{
    private const int WmEnterSizeMove = 0x0231;
    private const int WmExitSizeMove = 0x0232;

    private const double FallbackWidgetWidth = 119d;
    private const double FallbackWidgetHeight = 62d;
    private const double FallbackWidgetMargin = 48d;

    private readonly Window _window;
    private readonly Func<double> _chromeHeight;

    private Window? _anchor;
    private HwndSource? _source;
    private HwndSourceHook? _hook;
    private bool _panelOpen;
    private double? _contentHeight;
    private double? _userWidth;
    private double? _userHeight;
    private bool _applying;
    private bool _userInteracting;
    private bool _tracking;
    private Size _sizeAtInteractionStart;
    private bool _disposed;

    public ProactiveAlertWindowLayout(Window window, Func<double>? chromeHeight)
    {
        _window = window ?? throw new ArgumentNullException(nameof(window));
        // With no chrome callback, the content height is taken as the whole window height.
        _chromeHeight = chromeHeight ?? (() => 0);

        _window.SourceInitialized += OnSourceInitialized;
        _window.Loaded += OnLoaded;
        _window.IsVisibleChanged += OnIsVisibleChanged;
        _window.DpiChanged += OnDpiChanged;
        _window.Closed += OnClosed;
    }

    /// <summary>Last placement applied.</summary>
    public ProactiveAlertPlacement? LastPlacement { get; private set; }

    /// <summary>Whether the alerts panel is currently shown.</summary>
    public bool PanelOpen => _panelOpen;

    /// <summary>Measured natural height of the expanded content, once reported.</summary>
    public double? ContentHeight => _contentHeight;

    /// <summary>Size the user last dragged the window to, or null while the layout still chooses it.</summary>
    public Size? UserSize
    {
        get => _userWidth is { } width && _userHeight is { } height ? new Size(width, height) : null;
    }

    /// <summary>Records the panel state and relayouts. No-op when unchanged.</summary>
    public void SetPanelOpen(bool open)
    {
        if (_panelOpen == open)
        {
            return;
        }

        _panelOpen = open;
        Relayout(animate: true);
    }

    /// <summary>
    /// Records the measured natural height of the expanded content. Only treated as a size change once
    /// it moves by at least a pixel.
    /// </summary>
    public void SetContentHeight(double height)
    {
        // NaN, infinite and non-positive heights are dropped, and the last good measurement is
        // kept.
        if (double.IsNaN(height) || double.IsInfinity(height) || height <= 0)
        {
            return;
        }

        // Sub-pixel measurement jitter is ignored, so layout passes do not set off a stream of
        // animated relayouts.
        if (_contentHeight is { } previous && Math.Abs(previous - height) < 1d)
        {
            return;
        }

        _contentHeight = height;
        Relayout(animate: true);
    }

    /// <summary>Clears a user drag size so the next expansion uses the baseline height again.</summary>
    public void ResetPresentation()
    {
        _userWidth = null;
        _userHeight = null;
    }

    /// <summary>Re-reads the owner geometry and relayouts without animating, for unknown changes.</summary>
    public void Refresh()
    {
        Relayout(animate: false);
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        StopTracking();

        _window.SourceInitialized -= OnSourceInitialized;
        _window.Loaded -= OnLoaded;
        _window.IsVisibleChanged -= OnIsVisibleChanged;
        _window.DpiChanged -= OnDpiChanged;
        _window.Closed -= OnClosed;

        // The hook exists only if OnSourceInitialized found an HwndSource. It may be absent when
        // hooking failed.
        if (_source is not null && _hook is not null)
        {
            _source.RemoveHook(_hook);
        }

        _source = null;
        _hook = null;
    }

    private void OnSourceInitialized(object? sender, EventArgs e)
    {
        try
        {
            var handle = new WindowInteropHelper(_window).Handle;
            _source = HwndSource.FromHwnd(handle);
            if (_source is not null)
            {
                _hook = WndProc;
                _source.AddHook(_hook);
            }
        }
        catch (Exception ex)
        {
            // Resize tracking is not critical: without it we fall back to the baseline height each
            // time rather than remembering the user's drag.
            Log.Debug(ex, "[ProactiveAlertWindowLayout] Could not hook the window procedure; user resizes will not be remembered");
        }

        Relayout(animate: false);
    }

    private void OnLoaded(object? sender, RoutedEventArgs e) => Relayout(animate: false);

    private void OnIsVisibleChanged(object? sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is bool visible && visible)
        {
            // A previous drag size is forgotten when reopening.
            ResetPresentation();
            StartTracking();
            Relayout(animate: false);
        }
        else
        {
            StopTracking();
        }
    }

    private void StartTracking()
    {
        if (_tracking || _disposed)
        {
            return;
        }

        _tracking = true;
        SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
    }

    private void StopTracking()
    {
        if (!_tracking)
        {
            return;
        }

        _tracking = false;
        SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
        DetachAnchor();
    }

    private void OnDpiChanged(object? sender, DpiChangedEventArgs e) => Relayout(animate: false);

    private void OnClosed(object? sender, EventArgs e) => Dispose();

    private void OnDisplaySettingsChanged(object? sender, EventArgs e)
    {
        try
        {
            // DisplaySettingsChanged is raised on a SystemEvents thread, not the UI thread. The
            // relayout is marshalled to the window's dispatcher before touching WPF properties.
            _window.Dispatcher.BeginInvoke(() => Relayout(animate: false));
        }
        catch (Exception ex)
        {
            Log.Debug(ex, "[ProactiveAlertWindowLayout] Display settings change could not be dispatched");
        }
    }

    private void OnAnchorMoved(object? sender, EventArgs e) => Relayout(animate: false);

    private void OnAnchorResized(object? sender, SizeChangedEventArgs e) => Relayout(animate: false);

    // A user drag of the window's own border arrives as WM_EXITSIZEMOVE. Remember that size so the next
    // expansion keeps it instead of snapping back to the layout baseline.
    private nint WndProc(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
    {
        switch (msg)
        {
            // Snapshot the size at drag start, so the exit handler can tell a resize from a move.
            case WmEnterSizeMove:
                _userInteracting = true;
                _sizeAtInteractionStart = new Size(_window.ActualWidth, _window.ActualHeight);
                break;

            case WmExitSizeMove:
                _userInteracting = false;
                Size end = new(_window.ActualWidth, _window.ActualHeight);
                // A plain move also brackets with enter/exit size-move. Only a change of at least
                // one DIP in either dimension is treated as a user resize, so dragging the window
                // does not pin its size.
                if (Math.Abs(end.Width - _sizeAtInteractionStart.Width) >= 1d
                    || Math.Abs(end.Height - _sizeAtInteractionStart.Height) >= 1d)
                {
                    _userWidth = end.Width;
                    _userHeight = end.Height;
                    Log.Debug("[ProactiveAlertWindowLayout] User resized to {Width}x{Height}", end.Width, end.Height);
                    Relayout(animate: false);
                }

                break;
        }

        // The message is never marked handled, so default processing of the size-move loop
        // continues.
        return IntPtr.Zero;
    }

    private void Relayout(bool animate)
    {
        // _applying stops re-entry from our own writes. _userInteracting stops the layout from
        // fighting a live border drag. The drag's final size is picked up on WM_EXITSIZEMOVE
        // instead.
        if (_disposed || _applying || _userInteracting)
        {
            return;
        }

        try
        {
            var anchor = ResolveAnchor();
            var dpi = VisualTreeHelper.GetDpi(anchor ?? _window);

            var workArea = ResolveWorkArea(anchor, dpi);

            // Where the widget really is, so the panel opens against it.
            var widget = ResolveWidgetBounds(anchor, workArea);

            // Natural panel height plus the window chrome, once measured.
            double? contentHeight = _contentHeight is { } measured ? measured + _chromeHeight() : null;

            var placement = ProactiveAlertWindowSizing.Compute(new ProactiveAlertSizingInput(
                workArea,
                widget,
                _panelOpen,
                contentHeight,
                _userWidth,
                _userHeight));

            Apply(placement, animate);
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "[ProactiveAlertWindowLayout] Relayout failed");
        }
    }

    private void Apply(ProactiveAlertPlacement placement, bool animate)
    {
        // Every property write below can raise LocationChanged/SizeChanged on this window or on
        // the anchor. The flag makes those nested Relayout calls return at once.
        _applying = true;
        try
        {
            // ActualHeight is 0 before the first layout pass, so the requested Height is used as
            // the animation start.
            double currentHeight = _window.ActualHeight > 0 ? _window.ActualHeight : _window.Height;
            double currentTop = _window.Top;

            // Animate only while the window is on screen with finite geometry and the height actually
            // changes. Otherwise apply at once.
            bool animateGeometry = animate
                                   && _window.IsLoaded
                                   && _window.IsVisible
                                   && !double.IsNaN(currentHeight)
                                   && !double.IsNaN(currentTop)
                                   && Math.Abs(currentHeight - placement.Height) >= 1d;

            // A live animation wins over direct assignment, so stop any still running before writing.
            _window.BeginAnimation(FrameworkElement.HeightProperty, null);
            _window.BeginAnimation(Window.TopProperty, null);

            _window.MinWidth = placement.MinWidth;
            _window.MaxWidth = placement.MaxWidth;
            _window.Width = placement.Width;
            _window.Left = placement.Left;

            if (animateGeometry)
            {
                // The widened range only guards the running animation, once it settles the new range applies.
                _window.MinHeight = Math.Min(placement.MinHeight, currentHeight);
                _window.MaxHeight = Math.Max(placement.MaxHeight, currentHeight);

                // The targets are written before animating, so the settled values are correct once
                // FillBehavior.Stop releases the animations.
                _window.Height = placement.Height;
                _window.Top = placement.Top;

                var duration = new Duration(ProactiveAlertWindowSizing.HeightAnimationDuration);
                var ease = new CubicEase { EasingMode = EasingMode.EaseOut };

                // Height and Top animate on the same duration and easing. FillBehavior.Stop releases each
                // when it completes, leaving the values already written above.
                var heightAnimation = new DoubleAnimation(currentHeight, placement.Height, duration)
                {
                    EasingFunction = ease,
                    FillBehavior = FillBehavior.Stop
                };
                var topAnimation = new DoubleAnimation(currentTop, placement.Top, duration)
                {
                    EasingFunction = ease,
                    FillBehavior = FillBehavior.Stop
                };

                heightAnimation.Completed += (_, _) =>
                {
                    if (_disposed || LastPlacement != placement)
                    {
                        return;
                    }

                    // Setting MinHeight/MaxHeight can make the window fire size events that lead
                    // back into Relayout. Raising _applying blocks that re-entry while the final
                    // limits are written.
                    _applying = true;
                    try
                    {
                        _window.MinHeight = placement.MinHeight;
                        _window.MaxHeight = placement.MaxHeight;
                    }
                    finally
                    {
                        _applying = false;
                    }
                };

                _window.BeginAnimation(FrameworkElement.HeightProperty, heightAnimation);
                _window.BeginAnimation(Window.TopProperty, topAnimation);
            }
            else
            {
                _window.MinHeight = placement.MinHeight;
                _window.MaxHeight = placement.MaxHeight;
                _window.Height = placement.Height;
                _window.Top = placement.Top;
            }

            LastPlacement = placement;
        }
        finally
        {
            _applying = false;
        }
    }

    private Window? ResolveAnchor()
    {
        var candidate = _window.Owner ?? (Application.Current?.MainWindow);
        // The main window can be this window itself. Anchoring to itself would make it chase its
        // own position.
        if (ReferenceEquals(candidate, _window))
        {
            candidate = null;
        }

        // Only subscribe while the window is on screen.
        if (!_tracking)
        {
            return candidate;
        }

        // Same anchor as before, so the handlers stay attached once rather than being added again
        // on every relayout.
        if (ReferenceEquals(candidate, _anchor))
        {
            return _anchor;
        }

        DetachAnchor();

        _anchor = candidate;
        if (_anchor is not null)
        {
            _anchor.LocationChanged += OnAnchorMoved;
            _anchor.SizeChanged += OnAnchorResized;
        }

        return _anchor;
    }

    private void DetachAnchor()
    {
        if (_anchor is null)
        {
            return;
        }

        _anchor.LocationChanged -= OnAnchorMoved;
        _anchor.SizeChanged -= OnAnchorResized;
        _anchor = null;
    }

    /// <summary>
    /// Where the widget occupies the screen, in device-independent pixels. Read off the anchor window
    /// so the alerts panel stays seated on the widget through drags and resizes.
    ///
    /// <para>The fallback assumes the widget's default footprint, inset from the work area's
    /// bottom-right corner.
    /// </para>
    /// </summary>
    private static SizingRect ResolveWidgetBounds(Window? anchor, SizingRect workArea)
    {
        if (anchor is not null && !double.IsNaN(anchor.Left) && !double.IsNaN(anchor.Top))
        {
            // ActualWidth/ActualHeight are 0 before the first layout pass, so the requested
            // Width/Height is used then. That value may be NaN when sized to content, which leads
            // to the fallback.
            double width = anchor.ActualWidth > 0 ? anchor.ActualWidth : anchor.Width;
            double height = anchor.ActualHeight > 0 ? anchor.ActualHeight : anchor.Height;

            if (!double.IsNaN(width) && !double.IsNaN(height))
            {
                return new SizingRect(anchor.Left, anchor.Top, width, height);
            }
        }

        // Without usable anchor geometry, the 119x62 widget is assumed to sit 48 DIPs in from the
        // work area's bottom-right corner. On a 1920x1040 area its left edge is 1920-119-48 = 1753
        // and its top is 1040-62-48 = 930.
        return new SizingRect(
            workArea.Right - FallbackWidgetWidth - FallbackWidgetMargin,
            workArea.Bottom - FallbackWidgetHeight - FallbackWidgetMargin,
            FallbackWidgetWidth,
            FallbackWidgetHeight);
    }

    private SizingRect ResolveWorkArea(Window? anchor, DpiScale dpi)
    {
        try
        {
            WinForms.Screen? screen = null;

            IntPtr handle = new WindowInteropHelper(anchor ?? _window).Handle;
            if (handle != IntPtr.Zero)
            {
                screen = WinForms.Screen.FromHandle(handle);
            }
            else if (anchor is not null && !double.IsNaN(anchor.Left) && !double.IsNaN(anchor.Top))
            {
                // With no window handle yet, the monitor is found from the anchor's top-left
                // corner. DIPs are scaled to physical pixels because Screen.FromPoint works in
                // device pixels. At 150% scaling, Left 1000 becomes pixel 1500.
                int px = (int)Math.Round(anchor.Left * dpi.DpiScaleX);
                int py = (int)Math.Round(anchor.Top * dpi.DpiScaleY);
                screen = WinForms.Screen.FromPoint(new System.Drawing.Point(px, py));
            }

            if (screen is not null)
            {
                var area = screen.WorkingArea;
                // WorkingArea is in physical pixels, so it is divided back to DIPs. A
                // 2560-pixel-wide area at scale 2.0 becomes 1280 DIPs.
                return new SizingRect(
                    area.Left / dpi.DpiScaleX,
                    area.Top / dpi.DpiScaleY,
                    area.Width / dpi.DpiScaleX,
                    area.Height / dpi.DpiScaleY);
            }
        }
        catch (Exception ex)
        {
            Log.Debug(ex, "[ProactiveAlertWindowLayout] Monitor lookup failed; using the primary work area");
        }

        // Fallback when no monitor resolves or the lookup throws. This area is already in DIPs and
        // belongs to the primary monitor.
        var systemArea = SystemParameters.WorkArea;
        return new SizingRect(systemArea.Left, systemArea.Top, systemArea.Width, systemArea.Height);
    }
}
