using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Serilog;

namespace VelraTix.Web.App;

/// <summary>
/// Finds WHO closes a VelraTix window.
///
/// It only logs what it sees and changes nothing about closing.
/// Everything it learns goes to the main diagnostic log.
///
/// It uses two hooks:
/// <list type="bullet">
/// <item>a window procedure hook per window, through HwndSource, added when the
/// window has loaded;</item>
/// <item>class handlers registered on EventManager for every window's Loaded and
/// PreviewKeyDown events.</item>
/// </list>
/// </summary>
internal static class CloseOriginJournal
{
    /// <summary>
    /// Win32 message numbers compared against the raw msg in the window procedure hook; Classify
    /// maps exactly these to close kinds.
    /// </summary>
    internal const int WmClose = 0x0010;
    internal const int WmQueryEndSession = 0x0011;
    internal const int WmEndSession = 0x0016;
    internal const int WmSysCommand = 0x0112;
    internal const int WmDestroy = 0x0002;

    /// <summary>SC_CLOSE, the system menu's close command.</summary>
    internal const int ScClose = unchecked((int)0xF060);

    /// <summary>
    /// Gate guards _installed, Hooked and LastSignal; CloseGate guards only the two close
    /// timestamps, so the close state never waits on hook bookkeeping.
    /// </summary>
    private static readonly object Gate = new();
    private static readonly HashSet<nint> Hooked = new();
    private static readonly object CloseGate = new();
    private static bool _installed;
    /// <summary>
    /// Both timestamps are UTC ticks; null means no outside close request or no outside close of
    /// the main window.
    /// </summary>
    private static long? _outsideCloseRequestedAtTicks;
    private static long? _mainWindowClosedByOutsideAtTicks;

    /// <summary>
    /// A close request from outside only counts when the main window closes shortly
    /// after it. The mark that the main window was closed from outside is kept only
    /// for a limited time, so a later unrelated exit is not branded as outside too.
    /// </summary>
    internal static readonly TimeSpan RequestToCloseWindow = TimeSpan.FromSeconds(5);
    internal static readonly TimeSpan OutsideCloseWindow = TimeSpan.FromSeconds(30);

    /// <summary>
    /// True only for 30 seconds after OnMainWindowClosed or MarkClosedByPerson set the mark; later
    /// reads return false without clearing it.
    /// </summary>
    internal static bool UserClosedMainWindow =>
        ClosedByOutsideRecently(ReadClosedAt(), DateTime.UtcNow.Ticks, OutsideCloseWindow);

    /// <summary>
    /// A timestamp in the future counts as not recent, so a clock set back does not keep the mark
    /// alive. For example, closed at 100 ticks, now 90, returns false.
    /// </summary>
    internal static bool ClosedByOutsideRecently(long? closedAtTicks, long nowTicks, TimeSpan window)
    {
        if (!closedAtTicks.HasValue) return false;
        return nowTicks >= closedAtTicks.Value && nowTicks - closedAtTicks.Value <= window.Ticks;
    }

    internal static void ResetForNewSession()
    {
        ClearOutsideClose();
    }

    internal static void ClearOutsideClose()
    {
        lock (CloseGate)
        {
            _outsideCloseRequestedAtTicks = null;
            _mainWindowClosedByOutsideAtTicks = null;
        }
    }

    /// <summary>
    /// Sets the closed-from-outside mark directly, without a prior request, and so also starts the
    /// 30-second window.
    /// </summary>
    internal static void MarkClosedByPerson(string how)
    {
        lock (CloseGate)
        {
            _mainWindowClosedByOutsideAtTicks = DateTime.UtcNow.Ticks;
        }

        Log.Warning(
            "[CloseOrigin] VelraTix closed by the person ({How}): " +
            "if Web now exits normally the old app will not be restored",
            how);
    }

    /// <summary>
    /// Ends the process when a normal close has not finished within the given delay.
    /// The watchdog runs on a background thread, so a close that completes first
    /// takes it away with the process.
    /// </summary>
    internal static void ExitIfShutdownStalls(TimeSpan delay)
    {
        // A plain background thread rather than a timer, so the Sleep cannot be held up by a busy
        // dispatcher or thread pool.
        new Thread(() =>
        {
            Thread.Sleep(delay);
            try
            {
                Log.Warning(
                    "[CloseOrigin] Normal close did not finish within {Delay}; ending the process",
                    delay);
                // Flushed before Environment.Exit so the warning above reaches the log file.
                Log.CloseAndFlush();
            }
            catch
            {
                // Logging must not keep the process from ending.
            }

            Environment.Exit(0);
        })
        {
            IsBackground = true,
            Name = "VelraTix close safety net"
        }.Start();
    }

    private static long? ReadClosedAt()
    {
        lock (CloseGate)
        {
            return _mainWindowClosedByOutsideAtTicks;
        }
    }

    /// <summary>
    /// Only the first call installs; later calls return at once, since class handlers registered
    /// twice would log every event twice.
    /// </summary>
    internal static void Install(Application application)
    {
        lock (Gate)
        {
            if (_installed) return;
            _installed = true;
        }

        try
        {
            // Class handlers reach every window, including those created later.
            EventManager.RegisterClassHandler(
                typeof(Window),
                FrameworkElement.LoadedEvent,
                new RoutedEventHandler((sender, _) =>
                {
                    if (sender is Window window) Attach(window);
                }));

            // The trailing true also receives PreviewKeyDown already marked handled by other
            // handlers, so a handled Alt+F4 is still logged.
            EventManager.RegisterClassHandler(
                typeof(Window),
                Keyboard.PreviewKeyDownEvent,
                new KeyEventHandler((sender, eventArgs) =>
                {
                    if (sender is not Window window) return;
                    if (!IsCloseShortcut(eventArgs.Key, eventArgs.SystemKey, Keyboard.Modifiers)) return;

                    Note(window, "key_alt_f4");
                    MarkIfOutsideClose(window, "key_alt_f4", false);
                    Log.Warning(
                        "[CloseOrigin] Alt+F4 pressed on {Window}",
                        window.GetType().Name);
                }),
                true);

            // Cancel is read when this handler runs, so it shows only what earlier handlers
            // decided.
            application.SessionEnding += (_, eventArgs) =>
                Log.Warning(
                    "[CloseOrigin] Windows session ending ({Reason}), cancelled={Cancelled}",
                    eventArgs.ReasonSessionEnding,
                    eventArgs.Cancel);

            Log.Information("[CloseOrigin] Close journal installed");
        }
        catch (Exception error)
        {
            // The journal must never be the reason for a broken start.
            Log.Warning(error, "[CloseOrigin] Could not install the close journal");
        }
    }

    internal static void NoteShutdownRequest(string requester)
    {
        try
        {
            // StackTrace(1) skips this method's own frame; file info is off to keep the capture
            // cheap.
            Log.Warning(
                "[CloseOrigin] Shutdown requested by {Requester} at {Stack}",
                requester,
                OwnFrames(new StackTrace(1, false)));
        }
        catch
        {
            // Logging the request must never stand in the way of the shutdown.
        }
    }

    internal static bool IsCloseShortcut(Key key, Key systemKey, ModifierKeys modifiers)
    {
        // WPF reports Alt combinations as Key.System with the real key in SystemKey, so Key.F4
        // alone never matches Alt+F4.
        return key == Key.System && systemKey == Key.F4 &&
               (modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
    }

    /// <summary>
    /// What kind of close a window message is, or null when it is none.
    /// </summary>
    internal static string? Classify(int msg, long wParam, long lParam)
    {
        switch (msg)
        {
            // The low four bits of the SC_ command value are used by the system, so they are
            // masked off before the compare.
            case WmSysCommand when (wParam & 0xFFF0) == ScClose:
                // lParam is the screen point: zero is a keyboard or scripted close,
                // anything else is a mouse one.
                return lParam == 0 ? "syscommand_close_keyboard" : "syscommand_close_mouse";
            case WmClose:
                return "wm_close";
            case WmQueryEndSession:
                return "query_end_session";
            case WmEndSession:
                // wParam is non-zero when the session is really ending.
                return wParam != 0 ? "end_session" : "end_session_cancelled";
            case WmDestroy:
                return "wm_destroy";
            default:
                return null;
        }
    }

    /// <summary>
    /// VelraTix frames of the current stack, closest first, at most eight.
    /// Frames of this journal itself are skipped.
    /// </summary>
    internal static string OwnFrames(StackTrace trace)
    {
        // Frames with no method or no namespace are dropped rather than throwing.
        var own = trace.GetFrames()
            .Select(frame => frame.GetMethod())
            .Where(method =>
                method?.DeclaringType?.Namespace is { } space &&
                space.StartsWith("VelraTix", StringComparison.Ordinal) &&
                method.DeclaringType != typeof(CloseOriginJournal))
            .Select(method => $"{method!.DeclaringType!.Name}.{method.Name}")
            .Take(8)
            .ToArray();

        return own.Length == 0
            ? "(no VelraTix frames: Windows or framework)"
            : string.Join(" < ", own);
    }

    private static void Attach(Window window)
    {
        try
        {
            var handle = new WindowInteropHelper(window).Handle;
            // No handle yet means there is nothing to hook.
            if (handle == nint.Zero) return;

            lock (Gate)
            {
                // Loaded can fire more than once for a window, for example after it is
                // re-parented; the set keeps the hook single per handle.
                if (!Hooked.Add(handle)) return;
            }

            var source = HwndSource.FromHwnd(handle);
            source?.AddHook((nint hwnd, int msg, nint wParam, nint lParam, ref bool handled) =>
            {
                var kind = Classify(msg, wParam.ToInt64(), lParam.ToInt64());
                // WM_DESTROY is classified but not logged or noted, so it does not replace the
                // real close signal in LastSignal.
                if (kind is not null && kind != "wm_destroy")
                {
                    // Must be called inside the window procedure while the message is being
                    // handled; it reports whether the current message was sent from another
                    // thread.
                    var sentFromOutside = InSendMessage();
                    Note(window, kind);
                    Log.Warning(
                        "[CloseOrigin] {Kind} to {Window}, foreground={Foreground}, from={Sender}",
                        kind,
                        window.GetType().Name,
                        ForegroundProcessName(),
                        sentFromOutside ? "sent from another thread or program" : "posted, or from Web itself");
                    MarkIfOutsideClose(window, kind, sentFromOutside);
                }

                // Returns zero without setting handled, so WPF still processes every message as
                // usual.
                return nint.Zero;
            });

            // Captured in Closing because by Closed the application may already have picked
            // another main window or none.
            var wasMainWindow = false;

            // Whether this is the main window is taken in Closing, while the window
            // is still the application's main window.
            window.Closing += (_, eventArgs) =>
            {
                string? last;
                lock (Gate)
                {
                    LastSignal.TryGetValue(handle, out last);
                }

                wasMainWindow = ReferenceEquals(window, Application.Current?.MainWindow);
                Log.Warning(
                    "[CloseOrigin] {Window} closing, after={Last}, cancelled={Cancelled}, " +
                    "shutdownStarted={Started}, caller={Stack}",
                    window.GetType().Name,
                    last ?? "none",
                    eventArgs.Cancel,
                    window.Dispatcher.HasShutdownStarted,
                    OwnFrames(new StackTrace(1, false)));
            };

            window.Closed += (_, _) =>
            {
                // Run before the handle is removed, though OnMainWindowClosed needs only the
                // timestamps.
                if (wasMainWindow) OnMainWindowClosed();

                lock (Gate)
                {
                    // Removed so a handle number reused later by Windows can be hooked and noted
                    // again.
                    Hooked.Remove(handle);
                    LastSignal.Remove(handle);
                }
            };
        }
        catch (Exception error)
        {
            Log.Debug(error, "[CloseOrigin] Could not hook {Window}", window.GetType().Name);
        }
    }

    private static void MarkIfOutsideClose(Window window, string kind, bool sentFromOutside)
    {
        try
        {
            var isMainWindow = ReferenceEquals(window, Application.Current?.MainWindow);
            if (!IsOutsideClose(kind, sentFromOutside, isMainWindow)) return;

            lock (CloseGate)
            {
                _outsideCloseRequestedAtTicks = DateTime.UtcNow.Ticks;
            }
        }
        catch
        {
            // The journal must never be the reason a window fails to close.
        }
    }

    // Only the main window counts. A system menu close and Alt+F4 always come from
    // outside the application's own code; a WM_CLOSE only when it was sent from
    // another thread or program.
    internal static bool IsOutsideClose(string kind, bool sentFromOutside, bool isMainWindow)
    {
        // Only a close aimed at the main window can mark the application as closed from outside.
        if (!isMainWindow) return false;
        return kind switch
        {
            "syscommand_close_keyboard" or
            "syscommand_close_mouse" or
            "key_alt_f4" => true,
            "wm_close" => sentFromOutside,
            _ => false
        };
    }

    private static void OnMainWindowClosed()
    {
        bool outside;
        lock (CloseGate)
        {
            // Only a close request seen a moment before the main window closed
            // counts; the request is consumed either way.
            var now = DateTime.UtcNow.Ticks;
            // A request more than 5 seconds before the close, for example a cancelled Alt+F4, does
            // not count.
            outside = ClosedByOutsideRecently(_outsideCloseRequestedAtTicks, now, RequestToCloseWindow);
            _outsideCloseRequestedAtTicks = null;
            if (outside)
            {
                _mainWindowClosedByOutsideAtTicks = now;
            }
        }

        if (outside)
        {
            Log.Warning(
                "[CloseOrigin] VelraTix closed from outside Web: " +
                "if Web now exits normally the old app will not be restored");
        }
    }

    private static void Note(Window window, string kind)
    {
        try
        {
            var handle = new WindowInteropHelper(window).Handle;
            lock (Gate)
            {
                // Later signals overwrite earlier ones; Closing logs only the most recent.
                LastSignal[handle] = kind;
            }
        }
        catch
        {
            // Noting the signal is for the log only; the hook still runs without it.
        }
    }

    private static string ForegroundProcessName()
    {
        try
        {
            var handle = GetForegroundWindow();
            if (handle == nint.Zero) return "none";

            // A zero processId makes GetProcessById throw and fall through to "unknown".
            GetWindowThreadProcessId(handle, out var processId);
            using var process = Process.GetProcessById((int)processId);
            return process.ProcessName;
        }
        catch
        {
            // The window that closed may already be gone.
            return "unknown";
        }
    }

    [DllImport("user32.dll")]
    private static extern nint GetForegroundWindow();

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(nint hWnd, out uint processId);

    [DllImport("user32.dll")]
    private static extern bool InSendMessage();

    // The last close signal seen per window handle, read when the window closes.
    private static readonly Dictionary<nint, string> LastSignal = new();
}
