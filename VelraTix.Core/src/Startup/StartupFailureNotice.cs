using System.Runtime.InteropServices;

namespace VelraTix.Core.Startup;

/// <summary>
/// Tells the user the start-up pipeline failed before any window or tray icon exists.
/// Without this the process just exits with no feedback.
/// </summary>
/// <remarks>
/// <para>
/// The WPF dialog is tried first. When it throws, the failure is handed to the caller's callback
/// and a native <c>MessageBoxW</c> from <c>user32.dll</c> is shown instead, created with
/// <c>MB_SETFOREGROUND | MB_TOPMOST</c>.
/// </para>
/// <para>
/// Exactly one notice per call: there is no retry of the WPF path and no third window.
/// </para>
/// <para>
/// Native start-up failure notices are throttled across processes: a repeat inside
/// <see cref="NativeRepeatWindow"/> is skipped, with the timestamp kept in a persisted marker file.
/// </para>
/// <para>
/// Nothing is shown without an interactive desktop. Detection is
/// <c>UserInteractive &amp;&amp; SessionId != 0</c>.
/// </para>
/// </remarks>
public sealed class StartupFailureNotice
{
    public const string FailureTitle = "VelraTix couldn't start";

    private readonly Func<bool> _hasInteractiveDesktop;
    private readonly Func<string, string, bool> _showNative;
    private readonly string _markerPath;
    private readonly Func<DateTime> _utcNow;

    /// <summary>
    /// A second native notice inside this window is skipped rather than shown again.
    /// </summary>
    public static readonly TimeSpan NativeRepeatWindow = TimeSpan.FromMinutes(10);

    /// <summary>
    /// SetLastError lets the caller read the Win32 error after a zero return.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int MessageBoxW(nint hWnd, string text, string caption, uint type);

    const uint MbOk = 0x00000000;
    const uint MbIconError = 0x00000010;
    const uint MbSetForeground = 0x00010000;
    const uint MbTopMost = 0x00040000;

    // Native modules of the WPF graphics runtime. PresentationNative is WPF's own renderer
    // binary; wpfgfx_cor3 is its compositor.
    static readonly string[] GraphicsNativeModules = { "wpfgfx_cor3.dll", "PresentationNative_cor3.dll" };

    public StartupFailureNotice(
        Func<bool> hasInteractiveDesktop,
        Func<string, string, bool> showNative,
        string markerPath,
        Func<DateTime> utcNow)
    {
        _hasInteractiveDesktop = hasInteractiveDesktop;
        _showNative = showNative;
        _markerPath = markerPath;
        _utcNow = utcNow;
    }

    /// <summary>
    /// The production instance.
    /// </summary>
    /// <remarks>
    /// The marker lives under %LOCALAPPDATA%: each launch is a fresh process, so the stamp has to
    /// persist across process lifetimes rather than in a field.
    /// </remarks>
    public static StartupFailureNotice CreateDefault()
    {
        // Real desktop check, native box, marker path and UTC clock; tests pass their own
        // delegates.
        return new StartupFailureNotice(
            hasInteractiveDesktop: HasInteractiveDesktop,
            showNative: ShowNativeMessageBox,
            markerPath: DefaultMarkerPath(),
            utcNow: () => DateTime.UtcNow);
    }

    /// <summary>
    /// Shows the start-up failure notice. Never throws.
    /// </summary>
    /// <param name="message">An already user-ready sentence.</param>
    /// <param name="showWpfDialog">Builds and owns a WPF message window. May throw, in which case
    /// the failure is handed to <paramref name="onWpfDialogFailed"/> and the native path runs.</param>
    /// <param name="clinicalTakeover">True to skip the notice entirely.</param>
    /// <param name="onWpfDialogFailed">Records that the preferred WPF path failed.</param>
    public StartupFailureNoticeOutcome ShowStartupFailure(
        string message,
        Action<string, string> showWpfDialog,
        bool clinicalTakeover,
        Action<Exception>? onWpfDialogFailed = null)
    {
        // Checked before the desktop test and the throttle, so a takeover neither shows anything
        // nor spends the native slot.
        if (clinicalTakeover)
        {
            return StartupFailureNoticeOutcome.SkippedClinicalTakeover;
        }
        return Show(FailureTitle, message, showWpfDialog, throttleNative: true, onWpfDialogFailed);
    }

    /// <summary>
    /// Shows any other user-facing notice. The native path is not throttled.
    /// </summary>
    public StartupFailureNoticeOutcome ShowNotice(
        string title,
        string message,
        Action<string, string> showWpfDialog,
        Action<Exception>? onWpfDialogFailed = null)
    {
        return Show(title, message, showWpfDialog, throttleNative: false, onWpfDialogFailed);
    }

    StartupFailureNoticeOutcome Show(
        string title,
        string message,
        Action<string, string> showWpfDialog,
        bool throttleNative,
        Action<Exception>? onWpfDialogFailed)
    {
        // No desktop → nothing the user could act on.
        // The predicate is contained where it is composed.
        try
        {
            // A throwing predicate counts as no desktop, so Show never throws.
            if (!_hasInteractiveDesktop())
            {
                return StartupFailureNoticeOutcome.SkippedNoDesktop;
            }
        }
        catch
        {
            return StartupFailureNoticeOutcome.SkippedNoDesktop;
        }

        try
        {
            showWpfDialog(title, message);
            return StartupFailureNoticeOutcome.ShownWpf;
        }
        catch (Exception wpfException)
        {
            // A throwing callback is swallowed so the native handoff still runs.
            try { onWpfDialogFailed?.Invoke(wpfException); } catch { /* logging must not mask the handoff */ }
        }

        // Reached only when WPF could not show. ONE handoff, no retry, no third window.
        if (throttleNative && !ClaimNativeSlot())
        {
            return StartupFailureNoticeOutcome.SkippedRecentlyShown;
        }

        try
        {
            // False from the native call means the box was not delivered and is reported as
            // NotShown, not as shown.
            return _showNative(title, message) ? StartupFailureNoticeOutcome.ShownNative : StartupFailureNoticeOutcome.NotShown;
        }
        catch
        {
            return StartupFailureNoticeOutcome.NotShown;
        }
    }

    /// <summary>
    /// Whether a native notice may be shown. True means SHOW; false means a notice was already
    /// shown inside <see cref="NativeRepeatWindow"/>.
    /// </summary>
    /// <remarks>
    /// A stamp, not a count. A marker time in the future, or an unreadable marker, means show.
    /// </remarks>
    bool ClaimNativeSlot()
    {
        // An empty path means no marker can be kept, so every notice is shown.
        if (string.IsNullOrEmpty(_markerPath))
        {
            return true;
        }
        var now = _utcNow();
        try
        {
            // The stamp is the marker's last-write time, not its content. A negative gap (a clock
            // moved back or a stamp in the future) falls through to show, so a bad stamp can never
            // silence notices forever.
            if (File.Exists(_markerPath) && (now - File.GetLastWriteTimeUtc(_markerPath)) is { } since
                && since >= TimeSpan.Zero && since < NativeRepeatWindow)
            {
                return false;
            }
        }
        catch { /* an unreadable marker is not a reason to go quiet */ }
        // The slot is claimed before the native box is shown, so a box that then fails still
        // counts as shown for the window.
        try
        {
            var marker = Path.GetDirectoryName(_markerPath);
            if (!string.IsNullOrEmpty(marker))
            {
                Directory.CreateDirectory(marker);
            }
            // Rewriting the file each time refreshes the stamp; the empty content is never read.
            File.WriteAllText(_markerPath, string.Empty);
            // The write time is set to the injected clock so the next check compares like with
            // like. Example: stamped 09:00, a failure at 09:09 is skipped, one at 09:10 shows.
            File.SetLastWriteTimeUtc(_markerPath, now);
        }
        catch { /* the notice must outlive its own throttle's write failing */ }
        return true;
    }

    /// <summary>
    /// The exact sentence the user sees.
    /// </summary>
    /// <remarks>
    /// A graphics-runtime failure gets the restart-and-support guidance rather than the generic
    /// "try launching it again".
    /// </remarks>
    public static string BuildFailureMessage(Exception exception, string technicalDetails)
    {
        // The same test picks the guidance text, so the message and the reason code always agree.
        var guidance = IsGraphicsRuntimeFailure(exception)
            ? "Windows could not draw VelraTix's window. " +
              "Please restart your computer. If it keeps happening, ask your IT team to repair VelraTix, " +
              "or contact support@helpdesk.example."
            : "VelraTix ran into a problem while starting and can't continue.\n\n" +
              "Please try launching it again. " +
              "If this keeps happening, contact support@helpdesk.example.";
        return guidance + "\n\nTechnical details: " + technicalDetails;
    }

    /// <summary>
    /// One reason per failure cause: graphics runtime first, then the failing stage.
    /// </summary>
    public static string ClassifyReason(Exception exception, StartupFailureStage stage)
    {
        // Graphics-runtime failures win over the stage, so a graphics fault while creating the
        // main window is reported as graphics runtime.
        if (IsGraphicsRuntimeFailure(exception))
        {
            return VelraTix.Core.Telemetry.HostEventReasons.StartupFailedGraphicsRuntime;
        }

        return stage switch
        {
            StartupFailureStage.Services => VelraTix.Core.Telemetry.HostEventReasons.StartupFailedServices,
            StartupFailureStage.MainWindow => VelraTix.Core.Telemetry.HostEventReasons.StartupFailedMainWindow,
            _ => VelraTix.Core.Telemetry.HostEventReasons.StartupFailed,
        };
    }

    public static bool IsGraphicsRuntimeFailure(Exception exception)
    {
        foreach (var candidate in Chain(exception))
        {
            // A missing entry point or DLL whose source is the graphics runtime.
            if (candidate is EntryPointNotFoundException or DllNotFoundException
                && IsGraphicsRuntimeSource(SafeDeclaringType(candidate), candidate.Message))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether the declaring type of the frame that threw, or the message, names the graphics runtime.
    /// </summary>
    public static bool IsGraphicsRuntimeSource(string? declaringTypeFullName, string? message)
    {
        // Ordinal prefix match on the type name; the message test is case-insensitive.
        if (declaringTypeFullName is not null
            && declaringTypeFullName.StartsWith("MS.Win32.PresentationCore", StringComparison.Ordinal))
        {
            return true;
        }
        return message is not null
            && (message.Contains("wpfgfx", StringComparison.OrdinalIgnoreCase)
                || message.Contains("PresentationNative", StringComparison.OrdinalIgnoreCase));
    }

    static string? SafeDeclaringType(Exception exception)
    {
        // Reading TargetSite can itself throw; null then leaves only the message test.
        try { return exception.TargetSite?.DeclaringType?.FullName; }
        catch { return null; }
    }

    static IEnumerable<Exception> Chain(Exception? exception)
    {
        var pending = new Stack<Exception>();
        if (exception is not null)
        {
            pending.Push(exception);
        }
        var seen = 0;
        // The cap of 64 bounds the walk on very deep or unusual exception graphs; later exceptions
        // are not visited.
        while (pending.Count > 0 && seen++ < 64)
        {
            var current = pending.Pop();
            yield return current;
            // AggregateException carries the failure in InnerExceptions and does not always
            // populate InnerException.
            if (current is AggregateException aggregate)
            {
                // Inner exceptions are pushed onto a stack, so the last one is visited first; the
                // order does not change a true/false answer.
                foreach (var inner in aggregate.InnerExceptions)
                {
                    pending.Push(inner);
                }
            }
            else if (current.InnerException is not null)
            {
                pending.Push(current.InnerException);
            }
        }
    }

    /// <summary>
    /// What this process resolved for each WPF/graphics-runtime module this failure can come from.
    /// </summary>
    /// <remarks>
    /// Throws are contained per field — this runs inside the crash path, where one unreadable
    /// attribute must not erase the others.
    /// </remarks>
    public static IReadOnlyList<string> DescribeGraphicsRuntime()
    {
        var lines = new List<string>();
        try
        {
            lines.Add(
                $"runtime {System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription} " +
                $"process={System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture}");
        }
        catch { /* see class note: per-field containment */ }

        // A failed module snapshot is recorded, not translated to "not loaded": a throw is not
        // evidence that nothing was.
        var processModules = new List<(string Name, string Path)>();
        string? modulesUnavailable = null;
        try
        {
            using var current = System.Diagnostics.Process.GetCurrentProcess();
            foreach (System.Diagnostics.ProcessModule module in current.Modules)
            {
                // Null names and paths become empty strings so the lookup below never meets null.
                try { processModules.Add((module.ModuleName ?? string.Empty, module.FileName ?? string.Empty)); }
                catch { /* one unreadable entry does not hide the rest */ }
            }
        }
        catch (Exception ex)
        {
            // The type NAME, not the message: the message can carry machine paths.
            modulesUnavailable = ex.GetType().Name;
        }

        foreach (var name in GraphicsNativeModules)
        {
            (string Name, string Path) module = processModules.FirstOrDefault(
                m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            // An empty path covers both a module missing from the snapshot and one whose file name
            // could not be read.
            lines.Add(string.IsNullOrEmpty(module.Path)
                ? (modulesUnavailable is null
                    ? $"module {name} not loaded"
                    : $"module {name} unknown (modules unavailable: {modulesUnavailable})")
                : $"module {name} path={module.Path} version={FileVersionOf(module.Path)}");
        }

        try
        {
            var presentationCore = System.AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => string.Equals(a.GetName().Name, "PresentationCore", StringComparison.Ordinal));
            lines.Add(presentationCore is null
                ? "assembly PresentationCore not loaded"
                : $"assembly PresentationCore path={SafeLocation(presentationCore)} " +
                  $"assemblyVersion={presentationCore.GetName().Version} " +
                  $"version={FileVersionOf(SafeLocation(presentationCore))}");
        }
        catch (Exception ex)
        {
            // Only the exception type name is recorded, as for the module snapshot, to keep paths
            // out of the line.
            lines.Add($"assembly PresentationCore unavailable ({ex.GetType().Name})");
        }

        try
        {
            var appDirectory = System.AppContext.BaseDirectory;
            var paths = System.IO.Directory.Exists(appDirectory)
                ? System.IO.Directory.GetFiles(appDirectory, "*_cor3.dll")
                : Array.Empty<string>();
            // Lists every *_cor3.dll beside the app with its file version, whether loaded or not.
            lines.Add(paths.Length == 0
                ? $"app folder {appDirectory} holds no *_cor3.dll"
                : $"app folder {appDirectory} holds " +
                  string.Join(", ", paths.Select(p => System.IO.Path.GetFileName(p) + " version=" + FileVersionOf(p))));
        }
        catch (Exception ex)
        {
            lines.Add($"app folder unavailable ({ex.GetType().Name})");
        }

        return lines;
    }

    // An unreadable location comes back empty, which FileVersionOf reports as "unknown".
    private static string SafeLocation(System.Reflection.Assembly assembly)
    {
        try { return assembly.Location; }
        catch { return string.Empty; }
    }

    private static string FileVersionOf(string path)
    {
        try
        {
            return string.IsNullOrEmpty(path)
                ? "unknown"
                : System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion ?? "unknown";
        }
        catch
        {
            return "unknown";
        }
    }

    /// <summary>
    /// Production notice marker under the local application data folder. Empty when the path
    /// cannot be built — which disables the throttle.
    /// </summary>
    private static string DefaultMarkerPath()
    {
        try
        {
            // Throws in GetFolderPath or Combine are caught and yield an empty path, which turns
            // the throttle off.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "VelraTix",
                "startup-failure-notice.marker");
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// True when this is a logged-on interactive desktop — the only place a notice can be seen:
    /// Windows, <c>UserInteractive</c>, and not session 0.
    /// </summary>
    public static bool HasInteractiveDesktop()
    {
        // Non-Windows and non-interactive processes return false before the process is queried.
        if (!OperatingSystem.IsWindows() || !Environment.UserInteractive)
        {
            return false;
        }
        using var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
        // Session 0 is the non-interactive services session, so a notice shown there is not seen.
        return currentProcess.SessionId != 0;
    }

    private static bool ShowNativeMessageBox(string title, string message)
    {
        if (!OperatingSystem.IsWindows())
        {
            return false;
        }
        // MB_SETFOREGROUND | MB_TOPMOST: this is the last-resort window and must be seen.
        // The return value is the delivery signal.
        return MessageBoxW(IntPtr.Zero, message, title, MbOk | MbIconError | MbSetForeground | MbTopMost) != 0;
    }
}
