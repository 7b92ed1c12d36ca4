/*
 * Shows a Windows notification-area icon with tooltips and balloon messages through
 * Shell_NotifyIcon, running every shell call on one dedicated STA thread. The constructor starts
 * that thread, which creates a hidden window and loads an icon, and blocks until that setup ends.
 * Each public call then queues a closure into a BlockingCollection and waits for the thread to run
 * it, so the window handle, icon handle and _added flag are only touched from that thread. Dispose
 * stops the queue, after which the thread runs what is left, deletes the icon and destroys the
 * window.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Extensions.Logging;

namespace VelraTix.SharedPlatformLibrary.Notifications;

public sealed class TrayNotificationService : ITrayNotificationService, IDisposable
{
    private readonly ILogger<TrayNotificationService>? _logger;

    private const string DefaultTitle = "VelraTix";

    private const uint NIF_MESSAGE = 0x00000001;
    private const uint NIF_ICON    = 0x00000002;
    private const uint NIF_TIP     = 0x00000004;
    private const uint NIF_INFO    = 0x00000010;

    private const uint NIM_ADD    = 0x00000000;
    private const uint NIM_MODIFY = 0x00000001;
    private const uint NIM_DELETE = 0x00000002;

    private const uint NIIF_INFO = 0x00000001;
    private const uint NIIF_NOSOUND = 0x00000010;

    private const int TIMEOUT_MS = 8000;
    private const uint IconId = 44289u;

    private const uint IMAGE_ICON = 1;
    private const uint LR_LOADFROMFILE = 16;

    /// <summary>
    /// Field order and the fixed character counts mirror the shell's NOTIFYICONDATA layout;
    /// BuildNid measures this struct for cbSize, so reordering or resizing fields changes what the
    /// shell reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NOTIFYICONDATA
    {
        public uint cbSize;
        public IntPtr hWnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public IntPtr hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szTip;
        public uint dwState;
        public uint dwStateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szInfo;
        public uint uTimeoutOrVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szInfoTitle;
        public uint dwInfoFlags;
        public Guid guidItem;
        public IntPtr hBalloonIcon;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool Shell_NotifyIcon(uint dwMessage, ref NOTIFYICONDATA lpData);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern IntPtr CreateWindowEx(
        uint dwExStyle, string lpClassName, string lpWindowName,
        uint dwStyle, int x, int y, int nWidth, int nHeight,
        IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyWindow(IntPtr hWnd);

    [DllImport("user32.dll")]
    private static extern bool IsWindow(IntPtr hWnd);

    [DllImport("kernel32.dll")]
    private static extern IntPtr GetModuleHandle(string lpModuleName);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern IntPtr LoadImage(IntPtr hInst, string lpszName, uint uType,
        int cxDesired, int cyDesired, uint fuLoad);

    private const string EmbeddedIconName = "joy_tray_notify.ico";

    private readonly Thread _staThread;
    /// <summary>
    /// Work items for the STA thread; CompleteAdding in Dispose ends the thread's loop and makes
    /// later Add calls throw, which Invoke treats as a no-op.
    /// </summary>
    private readonly System.Collections.Concurrent.BlockingCollection<Action> _queue = new();
    private IntPtr _hwnd;
    private IntPtr _hicon;
    /// <summary>
    /// True only after NIM_ADD succeeded; show calls retry the add while it is false, and removal
    /// clears it.
    /// </summary>
    private bool _added;
    private bool _disposed;
    /// <summary>
    /// Written on the STA thread during setup and read by the constructor only after the started
    /// signal is set.
    /// </summary>
    private Exception? _initException;

    public TrayNotificationService(ILogger<TrayNotificationService>? logger = null)
    {
        _logger = logger;
        _staThread = new Thread(RunLoop) { Name = "TrayNotificationService.STA", IsBackground = true };
        _staThread.SetApartmentState(ApartmentState.STA);
        var started = new ManualResetEventSlim(false);
        _staThread.Start(started);
        // Blocks until RunLoop has finished setup, so a constructed instance already has its
        // window and, if the add succeeded, its icon.
        started.Wait();
        // Rethrows a setup failure on the caller's thread with its original stack trace.
        if (_initException is not null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(_initException).Throw();
    }

    private void RunLoop(object? state)
    {
        try
        {
            // The hidden STATIC window exists only to own the icon; its handle plus IconId is what
            // every later Shell_NotifyIcon call uses to name the icon.
            _hwnd = CreateWindowEx(0, "STATIC", "VelraTixTrayNotify", 0, 0, 0, 0, 0,
                new IntPtr(-3), IntPtr.Zero, GetModuleHandle(null), IntPtr.Zero);
            _hicon = LoadEmbeddedIcon();
            TryAddIcon();
        }
        catch (Exception ex) { _initException = ex; }
        ((ManualResetEventSlim)state!).Set();

        // Runs queued actions one at a time until Dispose completes the queue and every item
        // already queued has run.
        foreach (var action in _queue.GetConsumingEnumerable())
            action();

        // Cleanup happens here, on the thread that created the window, once the loop has ended.
        TryRemoveIcon();
        if (_hwnd != IntPtr.Zero && IsWindow(_hwnd)) DestroyWindow(_hwnd);
    }

    private void Invoke(Action action)
    {
        if (_disposed) return;
        Exception? caught = null;
        var done = new ManualResetEventSlim(false);
        try
        {
            // The wrapper stores the action's exception and always signals done, so the waiting
            // caller is released even when the action throws.
            _queue.Add(() =>
            {
                try { action(); }
                catch (Exception ex) { caught = ex; }
                finally { done.Set(); }
            });
        }
        catch (InvalidOperationException) { return; }
        // Blocks the caller until the STA thread has run the action, then rethrows any failure
        // from it here.
        done.Wait();
        if (caught is not null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(caught).Throw();
    }

    /// <summary>Shows a short tooltip on the tray icon.</summary>
    public void ShowTip(string tip)
    {
        if (_disposed) return;
        Invoke(() =>
        {
            // A failed earlier add is retried on each show; if it still fails, the tip is dropped
            // without error.
            if (!_added) TryAddIcon();
            if (!_added) return;
            var nid = BuildNid();
            // Only NIF_TIP is set, so the shell changes the tooltip and leaves the icon and
            // callback as they were.
            nid.uFlags = NIF_TIP;
            // 127 characters plus the terminator fill the 128-character szTip buffer; a
            // 200-character tip keeps its first 127.
            nid.szTip = Truncate(tip ?? string.Empty, 127);
            Shell_NotifyIcon(NIM_MODIFY, ref nid);
        });
    }

    /// <summary>Shows a balloon notification.</summary>
    public void ShowBalloon(string title, string text)
    {
        if (_disposed) return;
        Invoke(() =>
        {
            if (!_added) TryAddIcon();
            if (!_added) return;
            var nid = BuildNid();
            nid.uFlags = NIF_INFO;
            nid.szInfoTitle = Truncate(title ?? string.Empty, 63);
            nid.szInfo = Truncate(text ?? string.Empty, 255);
            // The balloon shows for 8000 ms with the info icon and no sound; title and text were
            // cut to 63 and 255 to fit their 64- and 256-character buffers.
            nid.uTimeoutOrVersion = TIMEOUT_MS;
            nid.dwInfoFlags = NIIF_INFO | NIIF_NOSOUND;
            Shell_NotifyIcon(NIM_MODIFY, ref nid);
        });
    }

    /// <summary>Hides the tray icon.</summary>
    public void Hide() { if (_disposed) return; Invoke(TryRemoveIcon); }

    public void Dispose()
    {
        if (_disposed) return;
        // Dispose only stops new work and returns without waiting for the STA thread to finish its
        // cleanup.
        _disposed = true;
        _queue.CompleteAdding();
    }

    private void TryAddIcon()
    {
        // Without a window the shell call is skipped, so _added stays false.
        if (_hwnd == IntPtr.Zero) return;
        try
        {
            var nid = BuildNid();
            nid.uFlags = NIF_MESSAGE | NIF_ICON | NIF_TIP;
            nid.szTip = Truncate(DefaultTitle, 127);
            if (Shell_NotifyIcon(NIM_ADD, ref nid)) _added = true;
        }
        catch (Exception ex) { _logger?.LogWarning(ex, "[{Service}] Failed to add tray icon", "TrayNotificationService"); }
    }

    private void TryRemoveIcon()
    {
        if (!_added || _hwnd == IntPtr.Zero) return;
        try
        {
            var nid = BuildNid();
            Shell_NotifyIcon(NIM_DELETE, ref nid);
            // The flag is cleared whatever the shell returned, so the next show adds the icon
            // again.
            _added = false;
        }
        catch { }
    }

    /// <summary>
    /// Every instance starts with the same window and uID, and with empty strings, so each caller
    /// sets only the fields its flags name.
    /// </summary>
    private NOTIFYICONDATA BuildNid() => new()
    {
        cbSize = (uint)Marshal.SizeOf<NOTIFYICONDATA>(),
        hWnd = _hwnd,
        uID = IconId,
        hIcon = _hicon,
        szTip = string.Empty,
        szInfo = string.Empty,
        szInfoTitle = string.Empty
    };

    /// <summary>
    /// Cuts to the first max characters, e.g. "abcdef" with max 4 gives "abcd"; shorter strings
    /// pass unchanged.
    /// </summary>
    private static string Truncate(string s, int max) => s.Length <= max ? s : s[..max];

    private static IntPtr LoadEmbeddedIcon()
    {
        try
        {
            using var stream = typeof(TrayNotificationService).Assembly.GetManifestResourceStream(EmbeddedIconName);
            if (stream is null) return IntPtr.Zero;
            // LoadImage with LR_LOADFROMFILE reads only from a path, so the resource is copied to
            // a fixed temp file, overwriting any earlier copy; a missing resource or any exception
            // yields a zero handle, and the icon is then added with that handle.
            var tempPath = Path.Combine(Path.GetTempPath(), "velratix_tray_notify.ico");
            using (var fs = File.Create(tempPath)) { stream.CopyTo(fs); }
            return LoadImage(IntPtr.Zero, tempPath, IMAGE_ICON, 16, 16, LR_LOADFROMFILE);
        }
        catch { return IntPtr.Zero; }
    }
}
