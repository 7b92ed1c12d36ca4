/*
 * Writes WPF "UnsetValue" and Foreground diagnostics to a log file once Attach has run. Attach
 * opens the log, then hooks every first-chance exception and filters for InvalidOperationException
 * messages that name both UnsetValue and Foreground. For each match it logs up to 30 stack frames
 * of the raising thread and flags frames tied to Activity. It then walks the visual tree of every
 * open window, looking for elements whose Foreground reads as UnsetValue. A trace listener also
 * copies matching WPF data-binding errors into the same log. All output goes through Log, which
 * does nothing until the writer exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace VelraTix.Diagnostics;

/// <summary>
/// DIAGNOSTIC: Comprehensive debugger for "UnsetValue without Foreground" errors.
/// Attaches to all exception paths and visual tree traversal.
/// </summary>
public static class UnsetValueDebugger
{
    /// <summary>
    /// Set by the first Attach so later calls return early instead of registering a second
    /// exception handler and listener.
    /// </summary>
    private static bool _isAttached;
    /// <summary>
    /// Stays null until Attach, so Log calls made earlier are silently dropped; once created it
    /// stays open for the rest of the process.
    /// </summary>
    private static StreamWriter? _logWriter;
    private static string? _logPath;
    /// <summary>
    /// Holds 0 when idle and 1 while a match is being handled, so exceptions thrown by the
    /// handler's own logging or tree scan are not handled again. The flag is process-wide, so an
    /// exception on another thread during that window is skipped too.
    /// </summary>
    private static int _isHandlingException /* Diagnostic guard: prevent recursion */;

    public static void Attach()
    {
        if (_isAttached) return;
        _isAttached = true;

        // Setup log file in user's local app data
        _logPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "VelraTix", "unsetvalue_debug.log");

        // StreamWriter does not create missing folders, so the VelraTix folder is created first;
        // this does nothing if it already exists.
        Directory.CreateDirectory(Path.GetDirectoryName(_logPath)!);
        // append: false truncates the previous log on every attach; AutoFlush keeps the file
        // current even if the process dies mid-scan.
        _logWriter = new StreamWriter(_logPath, append: false) { AutoFlush = true };

        Log("=== UnsetValue Debugger Attached ===");
        Log($"Log file: {_logPath}");

        // FirstChanceException fires for every thrown exception, including ones caught later, so
        // everything before the message filter must stay cheap.
        AppDomain.CurrentDomain.FirstChanceException += (_, e) =>
        {
            // Guard against recursion
            if (Interlocked.CompareExchange(ref _isHandlingException, 1, 0) != 0)
                return;

            try
            {
                // Both substrings must appear, compared ordinally and case-sensitively; any other
                // exception passes through untouched.
                if (e.Exception is InvalidOperationException ioe &&
                    ioe.Message.Contains("UnsetValue") &&
                    ioe.Message.Contains("Foreground"))
                {
                    Log("\n\n");
                    Log("================================================================================");
                    Log("                    UNSETVALUE ERROR CAUGHT!!!                                  ");
                    Log("================================================================================");
                    Log($"Exception Message: {ioe.Message}");
                    Log($"");

                    // Captures the stack of the thread raising the notification, so the first
                    // frames belong to this handler rather than to the failing binding.
                    var trace = new StackTrace(fNeedFileInfo: true);
                    var frames = trace.GetFrames();
                    if (frames != null)
                    {
                        Log("STACK TRACE ANALYSIS:");
                        Log("--------------------------------------------------------------------------------");

                        for (var i = 0; i < Math.Min(frames.Length, 30); i++)
                        {
                            var frame = frames[i];
                            var method = frame.GetMethod();
                            var file = frame.GetFileName();
                            var line = frame.GetFileLineNumber();

                            if (method != null)
                            {
                                Log($"[{i}] {method.DeclaringType?.Name}.{method.Name}");
                                if (!string.IsNullOrEmpty(file))
                                {
                                    Log($"    File: {file}");
                                    Log($"    Line: {line}");
                                }

                                // Flags a frame when its file path contains either XAML name or
                                // its declaring type name contains "Activity"; for example, a
                                // frame in ActivityPane matches on both tests.
                                if (file?.Contains("ActivityPane.xaml") == true ||
                                    file?.Contains("Activity.xaml") == true ||
                                    method.DeclaringType?.Name?.Contains("Activity") == true)
                                {
                                    Log($"    *** LIKELY CULPRIT FOUND HERE ***");
                                }
                            }
                        }
                    }

                    Log("\n");
                    Log("VISUAL TREE SEARCH:");
                    Log("--------------------------------------------------------------------------------");
                    try
                    {
                        // Application.Current is null outside a running WPF application; reading
                        // windows from a non-UI thread can throw, which the catch below logs.
                        if (Application.Current != null)
                        {
                            foreach (Window window in Application.Current.Windows)
                            {
                                Log($"Scanning window: {window.GetType().Name}");
                                ScanVisualTree(window, 0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log($"Error during visual tree scan: {ex.Message}");
                    }

                    Log("\n");
                    Log("================================================================================");
                    Log($"  Log file saved to: {_logPath}");
                    Log("================================================================================");
                    Log("\n\n");

                    _logWriter?.Flush();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Writes to the writer directly, and the empty catch means a failing log can
                    // never make this handler throw.
                    _logWriter?.WriteLine($"ERROR IN EXCEPTION HANDLER: {ex.Message}");
                    _logWriter?.Flush();
                }
                catch { }
            }
            finally
            {
                // Runs in finally so the guard is cleared even after a failure, letting the next
                // matching exception be handled.
                Interlocked.Exchange(ref _isHandlingException, 0);
            }
        };

        // Limits WPF binding traces to error level; the listener then filters those messages
        // further.
        PresentationTraceSources.DataBindingSource.Switch.Level = SourceLevels.Error;
        PresentationTraceSources.DataBindingSource.Listeners.Add(new BindingErrorListener());
    }

    private static void ScanVisualTree(DependencyObject obj, int depth)
    {
        // The depth cap bounds recursion: the window is depth 0, and anything at depth 21 or
        // deeper is not scanned.
        if (obj == null || depth > 20) return;

        try
        {
            var indent = new string(' ', depth * 2);
            var typeName = obj.GetType().Name;

            var fe = obj as FrameworkElement;
            var nameStr = "";
            if (fe != null)
            {
                nameStr = !string.IsNullOrEmpty(fe.Name) ? $" Name=\"{fe.Name}\"" : "";

                try
                {
                    // Reads the inherited TextElement Foreground through GetValue and compares by
                    // reference with the UnsetValue sentinel.
                    var foreground = fe.GetValue(System.Windows.Documents.TextElement.ForegroundProperty);
                    if (foreground == DependencyProperty.UnsetValue)
                    {
                        Log($"{indent}*** FOUND UNSET FOREGROUND: {typeName}{nameStr} ***");
                        Log($"{indent}    Type: {fe.GetType().FullName}");
                        Log($"{indent}    DataContext: {fe.DataContext?.GetType().Name ?? "null"}");

                        var parent = fe.Parent as FrameworkElement;
                        if (parent != null)
                        {
                            Log($"{indent}    Parent: {parent.GetType().Name} (Name: {parent.Name})");
                        }
                    }
                }
                catch { }

                var ctrl = obj as System.Windows.Controls.Control;
                if (ctrl != null)
                {
                    try
                    {
                        var ctrlFg = ctrl.GetValue(System.Windows.Controls.Control.ForegroundProperty);
                        if (ctrlFg == DependencyProperty.UnsetValue)
                        {
                            Log($"{indent}*** FOUND UNSET FOREGROUND ON CONTROL: {typeName}{nameStr} ***");
                            Log($"{indent}    Type: {ctrl.GetType().FullName}");
                            Log($"{indent}    DataContext: {((FrameworkElement)ctrl).DataContext?.GetType().Name ?? "null"}");
                            if (ctrl.Template != null)
                            {
                                // Notes when a template is applied, since a template can supply
                                // the Foreground value.
                                Log($"{indent}    Has ControlTemplate");
                            }
                        }
                    }
                    catch { }
                }
            }

            // Recurse to children if possible
            try
            {
                // One catch wraps the whole loop, so a failure on one child stops the scan of its
                // remaining siblings.
                var childCount = VisualTreeHelper.GetChildrenCount(obj);
                for (var i = 0; i < childCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(obj, i);
                    ScanVisualTree(child, depth + 1);
                }
            }
            catch { }
        }
        catch { }
    }

    /// <summary>
    /// Swallows all write errors so logging can never break the app or the exception handler.
    /// </summary>
    private static void Log(string message)
    {
        try
        {
            _logWriter?.WriteLine(message);
        }
        catch { }
    }

    private sealed class BindingErrorListener : TraceListener
    {
        /// <summary>
        /// TraceSource sends header text through Write and the message through WriteLine, so only
        /// message lines are kept.
        /// </summary>
        public override void Write(string? message) { }
        public override void WriteLine(string? message)
        {
            // Keeps only lines that mention UnsetValue or BindingExpression; all other binding
            // errors are dropped.
            if (message != null && (message.Contains("UnsetValue") || message.Contains("BindingExpression")))
            {
                Log($"[BINDING ERROR] {message}");
            }
        }
    }
}
