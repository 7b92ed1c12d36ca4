/*
 * Hosts a WebView2 browser in a borderless window and does its own edge resizing from raw mouse
 * events. It also shows Proactive Care status either as a full status bar or as a compact
 * indicator, but only while the view model's ShowProactiveCareProgress flag is true. The status
 * methods can be called from any thread because they all route through RunOnUiThread.
 * HideForSession and ShowForSession move the window off-screen and back without hiding it, keeping
 * the earlier position in two fields. The three mouse handlers share the resize fields:
 * button-down starts a resize, move applies it, and button-up ends it.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VelraTix.SharedPlatformLibrary.Controls;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Browser window hosting an Edge WebView2 control, and handling window
/// resize handles for the borderless window.
/// </summary>
public partial class VelraTixWebView : BaseWindow
{
    /// <summary>Resize hit-test direction.</summary>
    private enum ResizeDirection
    {
        /// <summary>
        /// Edge and corner zones that GetResizeDirection can report; None means the pointer is
        /// inside the window's body.
        /// </summary>
        None, Left, Right, Top, Bottom,
        TopLeft, TopRight, BottomLeft, BottomRight
    }

    private readonly VelraTixWebViewModel _viewModel;
    private readonly Action _onHiddenBehindExternalApp;
    /// <summary>
    /// Width of the edge zone that triggers resizing, in the same units that e.GetPosition(this)
    /// returns.
    /// </summary>
    private const int ResizeBorderThickness = 8;

    // Off-screen position used instead of Hide()/Show() during session activity.
    private const double OffScreenPosition = -10000;

    /// <summary>
    /// Resize state set on button-down and read by every later mouse move until button-up clears
    /// it.
    /// </summary>
    private bool _isResizing;
    private ResizeDirection _resizeDirection;
    private Point _startPoint;
    private Rect _startBounds;
    /// <summary>
    /// NaN means HideForSession has never stored a position, so ShowForSession leaves Left and Top
    /// as they are.
    /// </summary>
    private double _sessionHiddenLeft = double.NaN;
    private double _sessionHiddenTop = double.NaN;

    /// <summary>Exposes view model for parent window integration.</summary>
    public VelraTixWebViewModel ViewModel => _viewModel;

    /// <summary>Moves the browser window off-screen during session activity.</summary>
    public void HideForSession()
    {
        // Saves the current position before moving off-screen; a second call without
        // ShowForSession in between would store the off-screen coordinates instead.
        _sessionHiddenLeft = Left;
        _sessionHiddenTop = Top;
        ShowInTaskbar = false;
        Left = OffScreenPosition;
        Top = OffScreenPosition;
    }

    /// <summary>Returns the browser window to its pre-session position.</summary>
    public void ShowForSession()
    {
        // Left and Top are always saved together, so checking Left alone is enough.
        if (!double.IsNaN(_sessionHiddenLeft))
        {
            Left = _sessionHiddenLeft;
            Top = _sessionHiddenTop;
        }

        ShowInTaskbar = true;
        // A minimized window is restored before Activate so that it actually appears in front.
        if (WindowState == WindowState.Minimized)
        {
            WindowState = WindowState.Normal;
        }

        Activate();
    }

    public VelraTixWebView(
        VelraTixWebViewModel viewModel,
        Action onHiddenBehindExternalApp)
    {
        InitializeComponent();

        _viewModel = viewModel;
        _onHiddenBehindExternalApp = onHiddenBehindExternalApp;

        // On close, both the view model and the WebView2 control are disposed.
        Closed += (_, _) =>
        {
            _viewModel.Dispose();
            webView.Dispose();
        };

        Deactivated += OnDeactivated;

        // Turning the flag off clears any visible status; turning it on shows nothing until
        // SetProactiveCareStatus is called again.
        _viewModel.ProactiveCareProgressVisibilityChanged += (_, _) =>
        {
            if (!_viewModel.ShowProactiveCareProgress)
            {
                ClearProactiveCareStatus();
            }
        };

        MouseMove += OnMouseMove;
        MouseLeftButtonDown += OnMouseLeftButtonDown;
        MouseLeftButtonUp += OnMouseLeftButtonUp;

        // Not awaited, so the constructor returns before WebView2 is ready; NavigateToAddress
        // checks CoreWebView2 for null to cover that gap.
        InitializeAsync();
    }

    /// <summary>Displays or updates the browser-local Proactive Care status bar.</summary>
    public void SetProactiveCareStatus(string message) => SetProactiveCareStatus(message, false);

    /// <summary>Displays either the visible status bar or the compact running indicator.</summary>
    public void SetProactiveCareStatus(string message, bool compact)
    {
        // Blank messages, or a disabled progress flag, clear both displays instead of showing
        // anything.
        if (string.IsNullOrWhiteSpace(message) || !_viewModel.ShowProactiveCareProgress)
        {
            ClearProactiveCareStatus();
            return;
        }

        RunOnUiThread(() =>
        {
            var text = message.Trim();
            if (compact)
            {
                // Computed before any property changes, so the live-region event fires only when
                // the indicator was hidden or its text differs; repeating the same text raises
                // nothing.
                var compactChanged = ProactiveCareCompactIndicator.Visibility != System.Windows.Visibility.Visible ||
                                     !string.Equals(ProactiveCareCompactIndicator.ToolTip as string, text, StringComparison.Ordinal);
                // Only one of the two displays is visible at a time: compact mode collapses the
                // status bar, and the full mode below collapses the indicator.
                ProactiveCareStatusBar.Visibility = System.Windows.Visibility.Collapsed;
                ProactiveCareCompactIndicator.ToolTip = text;
                System.Windows.Automation.AutomationProperties.SetName(ProactiveCareCompactIndicator, text);
                ProactiveCareCompactIndicator.Visibility = System.Windows.Visibility.Visible;
                if (compactChanged && ProactiveCareCompactIndicator.IsLoaded)
                {
                    // Uses the element's existing automation peer when there is one, and otherwise
                    // creates one so that screen readers are told about the change.
                    var peer = System.Windows.Automation.Peers.UIElementAutomationPeer.FromElement(ProactiveCareCompactIndicator) ??
                               new System.Windows.Automation.Peers.FrameworkElementAutomationPeer(ProactiveCareCompactIndicator);
                    peer.RaiseAutomationEvent(System.Windows.Automation.Peers.AutomationEvents.LiveRegionChanged);
                }
                return;
            }

            // Same change detection as compact mode, comparing against the status text block's
            // current text.
            var statusChanged = ProactiveCareStatusBar.Visibility != System.Windows.Visibility.Visible ||
                                !string.Equals(ProactiveCareStatusText.Text, text, StringComparison.Ordinal);
            ProactiveCareCompactIndicator.Visibility = System.Windows.Visibility.Collapsed;
            ProactiveCareStatusText.Text = text;
            ProactiveCareStatusText.ToolTip = text;
            System.Windows.Automation.AutomationProperties.SetName(ProactiveCareStatusBar, text);
            ProactiveCareStatusBar.Visibility = System.Windows.Visibility.Visible;
            if (statusChanged && ProactiveCareStatusBar.IsLoaded)
            {
                var peer = System.Windows.Automation.Peers.UIElementAutomationPeer.FromElement(ProactiveCareStatusBar) ??
                           new System.Windows.Automation.Peers.FrameworkElementAutomationPeer(ProactiveCareStatusBar);
                peer.RaiseAutomationEvent(System.Windows.Automation.Peers.AutomationEvents.LiveRegionChanged);
            }
        });
    }

    /// <summary>Text/compact status with explicit hold support for manual browser establish.</summary>
    public void SetProactiveCareStatus(string message, bool compact, bool held) =>
        SetProactiveCareStatus(message, compact);

    /// <summary>Hides the browser-local Proactive Care status bar.</summary>
    public void ClearProactiveCareStatus()
    {
        RunOnUiThread(() =>
        {
            ProactiveCareStatusBar.Visibility = System.Windows.Visibility.Collapsed;
            ProactiveCareStatusText.Text = string.Empty;
            ProactiveCareStatusText.ToolTip = null;
            // Resets the automation names to fixed default labels so the collapsed elements keep
            // an accessible name.
            System.Windows.Automation.AutomationProperties.SetName(ProactiveCareStatusBar, "Proactive Care status");
            ProactiveCareCompactIndicator.Visibility = System.Windows.Visibility.Collapsed;
            ProactiveCareCompactIndicator.ToolTip = null;
            System.Windows.Automation.AutomationProperties.SetName(ProactiveCareCompactIndicator, "Proactive Care running in the background");
        });
    }

    private void RunOnUiThread(Action action)
    {
        // Once the dispatcher is shutting down, the action is dropped without running.
        if (Dispatcher.HasShutdownStarted || Dispatcher.HasShutdownFinished)
        {
            return;
        }

        if (Dispatcher.CheckAccess())
        {
            action();
        }
        else
        {
            // Queued asynchronously, so a caller on another thread does not wait, and its updates
            // run in the order they were posted.
            Dispatcher.BeginInvoke(action);
        }
    }

    private async void InitializeAsync()
    {
        // The view model sets up the WebView2 control before the address bar is wired.
        await _viewModel.InitializeAsync(webView);
        await WireAddressBarAsync();
    }

    private async Task WireAddressBarAsync() => await Task.CompletedTask;


    private void ToggleAddressBar()
    {
        // Collapsing gives focus back to the browser; showing focuses the text box and selects its
        // contents for quick overwriting.
        if (AddressBar.Visibility == Visibility.Visible)
        {
            AddressBar.Visibility = Visibility.Collapsed;
            webView.Focus();
            return;
        }

        AddressBar.Visibility = Visibility.Visible;
        AddressTextBox.Focus();
        AddressTextBox.SelectAll();
    }

    /// <summary>
    /// Enter navigates and Escape closes the bar; setting Handled stops the key from routing any
    /// further.
    /// </summary>
    private void AddressTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
        {
            e.Handled = true;
            NavigateToAddress();
        }
        else if (e.Key == Key.Escape)
        {
            e.Handled = true;
            AddressBar.Visibility = Visibility.Collapsed;
            webView.Focus();
        }
    }

    private void AddressGoButton_Click(object sender, RoutedEventArgs e) => NavigateToAddress();

    private void NavigateToAddress()
    {
        var url = AddressTextBox.Text?.Trim();
        if (string.IsNullOrEmpty(url) || webView.CoreWebView2 == null) return;
        if (!url.Contains("://")) url = "https://" + url;
        // Exceptions from Navigate are discarded, and the address bar keeps the text that was
        // typed.
        try { webView.CoreWebView2.Navigate(url); }
        catch { }
    }

    private void OnDeactivated(object? sender, EventArgs e)
    {
        // Runs on every deactivation, whichever window takes the focus.
        _onHiddenBehindExternalApp.Invoke();
    }



    private void OnMouseMove(object? sender, MouseEventArgs e)
    {
        // While resizing, moves only apply the resize; the cursor chosen when the drag began stays
        // in place.
        if (_isResizing)
        {
            PerformResize(e);
            return;
        }

        var direction = GetResizeDirection(e.GetPosition(this));
        UpdateCursor(direction);
    }

    private void OnMouseLeftButtonDown(object? sender, MouseButtonEventArgs e)
    {
        // Uses the same hit test as the cursor feedback, so a press starts a resize only where the
        // resize cursor was shown.
        var direction = GetResizeDirection(e.GetPosition(this));
        if (direction != ResizeDirection.None)
        {
            _isResizing = true;
            _resizeDirection = direction;
            // Stored in screen coordinates because the window itself moves during a resize, which
            // would shift window-relative positions.
            _startPoint = PointToScreen(e.GetPosition(this));
            _startBounds = new Rect(Left, Top, Width, Height);
            // Capturing the mouse keeps move and button-up events arriving even when the pointer
            // leaves the window.
            CaptureMouse();
            e.Handled = true;
        }
    }

    private void OnMouseLeftButtonUp(object? sender, MouseButtonEventArgs e)
    {
        if (_isResizing)
        {
            _isResizing = false;
            _resizeDirection = ResizeDirection.None;
            ReleaseMouseCapture();
            e.Handled = true;
        }
    }

    private ResizeDirection GetResizeDirection(Point position)
    {
        // Example: with ActualWidth 800, x = 795 sets right; a point at (3, 3) sets both top and
        // left, which gives TopLeft.
        var left = position.X <= ResizeBorderThickness;
        var right = position.X >= ActualWidth - ResizeBorderThickness;
        var top = position.Y <= ResizeBorderThickness;
        var bottom = position.Y >= ActualHeight - ResizeBorderThickness;

        // Corner cases are checked before single edges; in a window 16 units wide or less, left
        // and right can both be true, and the first matching case wins.
        return (top, left, right, bottom) switch
        {
            (true, true, _, _) => ResizeDirection.TopLeft,
            (true, _, true, _) => ResizeDirection.TopRight,
            (_, true, _, true) => ResizeDirection.BottomLeft,
            (_, _, true, true) => ResizeDirection.BottomRight,
            (_, _, _, _) when left => ResizeDirection.Left,
            (_, _, _, _) when right => ResizeDirection.Right,
            (_, _, _, _) when top => ResizeDirection.Top,
            (_, _, _, _) when bottom => ResizeDirection.Bottom,
            _ => ResizeDirection.None
        };
    }

    private void UpdateCursor(ResizeDirection direction)
    {
        var cursor = direction switch
        {
            ResizeDirection.Left or ResizeDirection.Right => Cursors.SizeWE,
            ResizeDirection.Top or ResizeDirection.Bottom => Cursors.SizeNS,
            ResizeDirection.TopLeft or ResizeDirection.BottomRight => Cursors.SizeNWSE,
            ResizeDirection.TopRight or ResizeDirection.BottomLeft => Cursors.SizeNESW,
            _ => Cursors.Arrow
        };
        Cursor = cursor;
    }

    private void PerformResize(MouseEventArgs e)
    {
        // Deltas are always measured from the start point rather than the previous move, so
        // rounding does not build up over a drag.
        var currentPoint = PointToScreen(e.GetPosition(this));
        var deltaX = currentPoint.X - _startPoint.X;
        var deltaY = currentPoint.Y - _startPoint.Y;

        var newLeft = _startBounds.Left;
        var newTop = _startBounds.Top;
        var newWidth = _startBounds.Width;
        var newHeight = _startBounds.Height;

        switch (_resizeDirection)
        {
            // Dragging a left or top edge moves the origin and shrinks the size by the same
            // amount: Left 100, Width 600 and deltaX -50 give Left 50, Width 650.
            case ResizeDirection.Left:
                newLeft = _startBounds.Left + deltaX;
                newWidth = _startBounds.Width - deltaX;
                break;
            case ResizeDirection.Right:
                newWidth = _startBounds.Width + deltaX;
                break;
            case ResizeDirection.Top:
                newTop = _startBounds.Top + deltaY;
                newHeight = _startBounds.Height - deltaY;
                break;
            case ResizeDirection.Bottom:
                newHeight = _startBounds.Height + deltaY;
                break;
            case ResizeDirection.TopLeft:
                newLeft = _startBounds.Left + deltaX;
                newTop = _startBounds.Top + deltaY;
                newWidth = _startBounds.Width - deltaX;
                newHeight = _startBounds.Height - deltaY;
                break;
            case ResizeDirection.TopRight:
                newTop = _startBounds.Top + deltaY;
                newWidth = _startBounds.Width + deltaX;
                newHeight = _startBounds.Height - deltaY;
                break;
            case ResizeDirection.BottomLeft:
                newLeft = _startBounds.Left + deltaX;
                newWidth = _startBounds.Width - deltaX;
                newHeight = _startBounds.Height + deltaY;
                break;
            case ResizeDirection.BottomRight:
                newWidth = _startBounds.Width + deltaX;
                newHeight = _startBounds.Height + deltaY;
                break;
        }

        // A width below MinWidth skips both Left and Width, so the window keeps the last accepted
        // values instead of being clamped to MinWidth; for example, Width 600 with MinWidth 400
        // and deltaX 250 on the left edge leaves the window unchanged.
        if (newWidth >= MinWidth)
        {
            Left = newLeft;
            Width = newWidth;
        }

        // Height is checked on its own, so a corner drag can still change one axis while the other
        // stays at its minimum.
        if (newHeight >= MinHeight)
        {
            Top = newTop;
            Height = newHeight;
        }
    }
}
