/*
 * Shows at most one toast window at a time for the whole process. Show and ShowProgress build a
 * request, marshal to the UI thread and hand it to a shared queue, which either makes it current
 * or holds it pending. ShowRequest creates a window only for the queue's current request while no
 * window is open. When that window closes, its Closed handler clears the static reference,
 * completes the request in the queue and posts the next one. The dismiss methods ask the queue
 * whether the current request is affected, then close its window or, if no window exists yet,
 * complete the request directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace VelraTix.SharedPlatformLibrary.Controls;

/// <summary>Semantic toast category. It maps to an existing design-token accent.</summary>
public enum JoyToastKind
{
    /// <summary>
    /// Each kind selects an accent brush key in ApplyKind and a default lifetime in
    /// DefaultDurationFor; an undefined value falls back to the Info accent and five seconds.
    /// </summary>
    Confirmation,
    Info,
    Warning,
    RecoverableError
}

/// <summary>
/// Non-blocking JoyToast for confirmations, recoverable warnings, non-fatal inline errors, and
/// backend progress feedback. Use ConfirmationDialog or AlertDialog when the user must confirm.
/// </summary>
public partial class JoyToast : Window
{
    /// <summary>
    /// The open toast window, shared by all callers and touched only on the UI thread. While it is
    /// non-null, ShowRequest refuses to open another window.
    /// </summary>
    private static JoyToast? _current;

    /// <summary>
    /// Queue id of the request this window displays; the Closed handler passes it to
    /// CompleteCurrent to advance the queue.
    /// </summary>
    private readonly Guid _id;
    private readonly JoyToastChannel _channel;
    /// <summary>
    /// Null for progress toasts, which stay open until dismissed.
    /// </summary>
    private readonly DispatcherTimer? _dismissTimer;
    private readonly Action? _action;

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public static readonly DependencyProperty MessageProperty =
        DependencyProperty.Register(nameof(Message), typeof(string), typeof(JoyToast),
            new PropertyMetadata(string.Empty));

    /// <summary>Process-wide queue shared by every toast owner.</summary>
    private static readonly JoyToastRequestQueue RequestQueue = new();

    /// <summary>
    /// Only ShowRequest constructs toasts. The action button appears only when both a non-blank
    /// label and a callback exist, and the label is trimmed, so "  Undo " shows as "Undo".
    /// </summary>
    internal JoyToast(Guid id, Window? owner, string message, JoyToastKind kind,
                      TimeSpan? autoDismissAfter, bool showProgress,
                      string? actionLabel, Action? action,
                      JoyToastChannel channel = JoyToastChannel.General)
    {
        InitializeComponent();
        _id = id;
        _channel = channel;
        Message = message;
        _action = HasUsableAction(actionLabel, action) ? action : null;
        ApplyKind(kind);

        ProgressIndicator.Visibility = showProgress ? Visibility.Visible : Visibility.Collapsed;
        ActionButton.Content = _action is null ? null : actionLabel!.Trim();
        ActionButton.Visibility = _action is null ? Visibility.Collapsed : Visibility.Visible;

        if (autoDismissAfter is { } dismissAfter)
        {
            // Checked again here because this constructor can be reached without Show; a zero or
            // negative duration throws before any timer is created.
            ValidateAutoDismissDuration(dismissAfter);
            _dismissTimer = new DispatcherTimer { Interval = dismissAfter };
            // Stopping first makes the timer fire once.
            _dismissTimer.Tick += (_, _) => { _dismissTimer.Stop(); CloseSafely(); };
        }

        if (owner is not null)
            try { Owner = owner; } catch { /* owner may be closing */ }

        Loaded += OnLoaded;
        Closed += (_, _) =>
        {
            _dismissTimer?.Stop();
            // Only the window that is still current advances the queue. The next request runs on a
            // later dispatcher pass rather than inside this Closed event.
            if (ReferenceEquals(_current, this))
            {
                _current = null;
                var next = RequestQueue.CompleteCurrent(_id);
                if (next is not null)
                    Dispatcher.BeginInvoke(new Action(() => ShowRequest(next)));
            }
        };
    }

    // ---- Presentation -----------------------------------------------------

    public static void Show(Window? owner, string message,
                            JoyToastKind kind = JoyToastKind.Info,
                            TimeSpan? duration = null,
                            string? actionLabel = null,
                            Action? action = null,
                            JoyToastChannel channel = JoyToastChannel.General)
    {
        // Show always yields a timed toast. A Warning with no duration gets 6 seconds, and an
        // explicit zero throws on the caller's thread before anything is queued.
        var effectiveDuration = duration ?? DefaultDurationFor(kind);
        ValidateAutoDismissDuration(effectiveDuration);
        var id = Guid.NewGuid();
        var request = new JoyToastRequest(id, owner, message, kind, effectiveDuration, false,
            actionLabel, action, channel);
        // If there is no Application dispatcher, the request is silently dropped.
        RunOnUiThread(() => Enqueue(request));
    }

    /// <summary>Shows a non-auto-dismissing progress toast until the returned handle dismisses it.</summary>
    public static JoyToastHandle ShowProgress(Window? owner, string message,
                                              JoyToastKind kind = JoyToastKind.Info,
                                              string? actionLabel = null,
                                              Action? action = null,
                                              JoyToastChannel channel = JoyToastChannel.General)
    {
        var id = Guid.NewGuid();
        var request = new JoyToastRequest(id, owner, message, kind, null, true,
            actionLabel, action, channel);
        RunOnUiThread(() => Enqueue(request));
        // The handle carries only the id. Both enqueuing and handle dismissal go through
        // RunOnUiThread, so a dismissal issued from the same thread right after this call reaches
        // the queue after the request.
        return new JoyToastHandle(id);
    }

    private static void Enqueue(JoyToastRequest request)
    {
        // Returns the request only when the queue had no current request; otherwise it waits in
        // pending.
        var next = RequestQueue.Enqueue(request);
        if (next is not null)
            ShowRequest(next);
    }

    private static void ShowRequest(JoyToastRequest request)
    {
        // Skips the request when a window is already open, or when the request was dismissed or
        // completed before this posted call ran.
        if (_current is not null || !RequestQueue.IsCurrent(request.Id))
            return;

        var toast = new JoyToast(request.Id, request.Owner, request.Message, request.Kind,
            request.AutoDismissAfter, request.ShowProgress, request.ActionLabel, request.Action,
            request.Channel);
        // Set before Show, so a close that happens during Show is still recognised by the Closed
        // handler.
        _current = toast;
        toast.Show();
    }

    internal static void Dismiss(Guid id) =>
        RunOnUiThread(() =>
        {
            // The queue removes a matching pending entry and returns false, or returns true when
            // the id is current, meaning its window must close.
            if (RequestQueue.Dismiss(id))
                CloseOrCompleteCurrent();
        });

    /// <summary>
    /// Dismisses the current toast and every pending toast that belongs to the requested
    /// component-owned channel.
    /// </summary>
    public static void DismissChannel(JoyToastChannel channel) =>
        RunOnUiThread(() =>
        {
            if (RequestQueue.DismissChannel(channel))
                CloseOrCompleteCurrent();
        });

    /// <summary>
    /// Dismisses only progress toasts for the requested component-owned channel, leaving later
    /// persistent requests queued.
    /// </summary>
    public static void DismissProgress(JoyToastChannel channel) =>
        RunOnUiThread(() =>
        {
            if (RequestQueue.DismissProgress(channel))
                CloseOrCompleteCurrent();
        });

    /// <summary>Clears pending requests and closes the current request.</summary>
    public static void DismissAll() =>
        RunOnUiThread(() =>
        {
            // Pending requests are cleared first, so closing the current toast finds no successor
            // and nothing new appears.
            RequestQueue.ClearPending();
            CloseOrCompleteCurrent();
        });

    /// <summary>
    /// An open window is closed, and its Closed handler advances the queue. Without one, the
    /// current request has not been shown yet, so it is completed here and the next request is
    /// shown directly.
    /// </summary>
    private static void CloseOrCompleteCurrent()
    {
        if (_current is not null)
        {
            _current.CloseSafely();
            return;
        }

        var current = RequestQueue.Current;
        if (current is null)
            return;

        var next = RequestQueue.CompleteCurrent(current.Id);
        if (next is not null)
            ShowRequest(next);
    }

    private static void RunOnUiThread(Action action)
    {
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher is null)
            return;

        // Runs synchronously on the UI thread and is posted from any other thread.
        if (dispatcher.CheckAccess())
            action();
        else
            dispatcher.BeginInvoke(action);
    }

    /// <summary>Default visibility for confirmations, errors, and other informational states.</summary>
    public static TimeSpan DefaultDurationFor(JoyToastKind kind) => kind switch
    {
        JoyToastKind.Confirmation => TimeSpan.FromSeconds(2.5),
        JoyToastKind.Info => TimeSpan.FromSeconds(5),
        JoyToastKind.Warning => TimeSpan.FromSeconds(6),
        JoyToastKind.RecoverableError => TimeSpan.FromSeconds(8),
        _ => TimeSpan.FromSeconds(5)
    };

    /// <summary>
    /// Requires both a non-blank label and a callback; either one alone hides the button.
    /// </summary>
    internal static bool HasUsableAction(string? actionLabel, Action? action) =>
        !string.IsNullOrWhiteSpace(actionLabel) && action is not null;

    internal static void ValidateAutoDismissDuration(TimeSpan duration)
    {
        // Rejects TimeSpan.Zero and negative spans; non-expiring toasts are only possible through
        // ShowProgress.
        if (duration <= TimeSpan.Zero)
            throw new ArgumentOutOfRangeException(nameof(duration),
                duration,
                "A timed toast duration must be greater than zero. Use ShowProgress for a non-expiring toast.");
    }

    private void ApplyKind(JoyToastKind kind)
    {
        var key = kind switch
        {
            JoyToastKind.Confirmation => "AccentConfirmation",
            JoyToastKind.Info => "AccentInfo",
            JoyToastKind.Warning => "AccentWarning",
            JoyToastKind.RecoverableError => "AccentRecoverableError",
            _ => "AccentInfo"
        };
        // If the key is missing or is not a Brush, the XAML defaults are kept.
        if (TryFindResource(key) is Brush accent)
        {
            AccentStripe.Background = accent;
            ProgressIndicator.Foreground = accent;
            ActionButton.Foreground = accent;
        }
    }

    private void OnLoaded(object? sender, RoutedEventArgs e)
    {
        // Positioning waits for Loaded because it reads ActualWidth and ActualHeight. The
        // countdown starts only once the window is up.
        PositionRelativeToOwner();
        _dismissTimer?.Start();
    }

    /// <summary>
    /// Beside the top of the owning window, or at the bottom-right of the work area when there
    /// is no usable owner.
    /// </summary>
    private void PositionRelativeToOwner()
    {
        var owner = Owner;
        if (owner is not null && owner.IsLoaded && owner.WindowState != WindowState.Minimized)
        {
            Top = owner.Top;
            // Places the toast left of the owner. For example, with the owner at Left 100 and the
            // toast 300 wide, Left becomes -212; that is below a work-area left of 0, so the toast
            // moves to the owner's right edge plus 12.
            Left = owner.Left - ActualWidth - 12;
            var workArea = SystemParameters.WorkArea;
            if (Left < workArea.Left)
                Left = owner.Left + owner.ActualWidth + 12;
        }
        else
        {
            var workArea = SystemParameters.WorkArea;
            // Bottom-right corner of the primary work area, inset 12 on each side.
            Left = workArea.Right - ActualWidth - 12;
            Top = workArea.Bottom - ActualHeight - 12;
        }
    }

    // Click body to dismiss; hovering pauses the countdown.
    private void Body_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) => CloseSafely();
    /// <summary>
    /// Hovering stops the timer; on leave it is started again with its full interval.
    /// </summary>
    private void Body_MouseEnter(object sender, MouseEventArgs e) => _dismissTimer?.Stop();
    private void Body_MouseLeave(object sender, MouseEventArgs e) => _dismissTimer?.Start();

    private void ActionButton_Click(object sender, RoutedEventArgs e) => InvokeAction();

    internal void InvokeAction()
    {
        // The callback is captured before closing, so the toast is gone even if the callback
        // throws. Failures are traced by exception type only.
        var action = _action;
        CloseSafely();
        try { action?.Invoke(); }
        catch (Exception ex)
        {
            // The label is optional context supplied by the caller and is deliberately not
            // logged here in case it contains user-provided text.
            System.Diagnostics.Trace.TraceError("JoyToast action failed: exceptionType={0}", ex.GetType().Name);
        }
    }

    private void CloseSafely()
    {
        // Close can throw when the window is already closing or closed; that is ignored here.
        try { Close(); } catch { /* already closed */ }
    }

    /// <summary>
    /// Read-only views of the window's configuration for internal inspection.
    /// </summary>
    internal bool HasDismissTimer => _dismissTimer is not null;
    internal bool IsProgressVisible => ProgressIndicator.Visibility == Visibility.Visible;
    internal bool IsActionVisible => ActionButton.Visibility == Visibility.Visible;
    internal string? VisibleActionLabel => ActionButton.Content as string;
    internal JoyToastChannel Channel => _channel;
}

/// <summary>
/// Immutable snapshot of the show arguments, kept while the request is pending. Progress requests
/// carry a null AutoDismissAfter and ShowProgress set to true.
/// </summary>
internal sealed record JoyToastRequest(
    Guid Id,
    Window? Owner,
    string Message,
    JoyToastKind Kind,
    TimeSpan? AutoDismissAfter,
    bool ShowProgress,
    string? ActionLabel,
    Action? Action,
    JoyToastChannel Channel);
