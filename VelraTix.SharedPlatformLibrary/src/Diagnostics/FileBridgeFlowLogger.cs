using System.IO;
using System.Runtime.CompilerServices;
using Serilog;
using Serilog.Events;
using SerilogRollingInterval = Serilog.RollingInterval;

namespace VelraTix.SharedPlatformLibrary.Diagnostics;

/// <summary>
/// Writes session bridge-cascade diagnostics to <c>%LOCALAPPDATA%\VelraTix\Logs\bridge-flow-.log</c>.
/// Serilog handles daily rolling files and rolls over when the size limit is reached.
/// </summary>
public sealed class FileBridgeFlowLogger : IBridgeFlowLogger
{
    /// <summary>
    /// Owned for the process lifetime; it is never disposed here, so buffered lines rely on the
    /// sink's own flushing.
    /// </summary>
    private readonly Serilog.Core.Logger _log;

    public FileBridgeFlowLogger()
    {
        // The trailing dash is where Serilog inserts the date, giving names like
        // bridge-flow-20240101.log, and "_001" suffixes once a day's file passes 5,000,000 bytes.
        var path = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "VelraTix",
            "Logs",
            "bridge-flow-.log");

        // Fall back to a no-op logger if the file sink can't be configured (e.g. read-only
        // profile) so a diagnostic helper never crashes the host app during construction.
        try
        {
            // Keeps at most 7 files in total, so a day that rolls on size several times pushes out
            // older days sooner.
            _log = new LoggerConfiguration()
                .WriteTo.File(
                    path: path,
                    rollingInterval: SerilogRollingInterval.Day,
                    retainedFileCountLimit: 7,
                    fileSizeLimitBytes: 5_000_000,
                    rollOnFileSizeLimit: true,
                    outputTemplate: "{Message:lj}{NewLine}")
                .CreateLogger();
        }
        catch
        {
            // A logger with no sinks accepts and discards every event.
            _log = new LoggerConfiguration().CreateLogger();
        }
    }

    public void Log(
        string message,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string filePath = "",
        [CallerLineNumber] int lineNumber = 0)
    {
        var fileBase = string.IsNullOrEmpty(filePath) ? "?" : Path.GetFileNameWithoutExtension(filePath);
        // Uses UTC time of day only; the date comes from the rolled file name, which Serilog bases
        // on local time, so lines near midnight can land in a file whose date differs from their
        // UTC date.
        var line = $"{DateTime.UtcNow:HH:mm:ss.fff} [{fileBase}.{memberName}:{lineNumber}] {message}";
        try
        {
            // Passed as a property rather than as the template so braces in the message are not
            // read as placeholders; ":lj" writes the string without quotes.
            _log.Information("{Line}", line);
        }
        catch
        {
            // Diagnostics must never break the calling flow.
        }
    }
}
