/*
 * Gathers the app's local log files, clone logs and takeover state files, zips them into a
 * temporary file with a plain-text manifest, and uploads the zip to a URL obtained from the
 * broker. CaptureAndUploadAsync runs one capture at a time. RetrieveLogs collects paths on a
 * worker thread. UploadLogs then builds the archive, asks the broker for an upload URL sized to
 * the zip, PUTs it and acknowledges the result to the broker. Image files are only collected from
 * the diagnostics subfolder, and paths that pass through reparse points are dropped. Failures are
 * logged and sent to the error reporter rather than thrown.
 */
using System.Net.Http;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using VelraTix.Core.Providers;
using VelraTix.SessionManager.Interface;
using VelraTix.Web.Runtime;
using Microsoft.Extensions.Logging;
using Environment = System.Environment;

namespace VelraTix.PlatformServices;

public class LogCaptureService
{
    private ILogger<LogCaptureService> _logger;


    /// <summary>
    /// Name of the subfolder under the Logs folder; image files are collected only from inside it.
    /// </summary>
    private const string DiagnosticsFolderName = "diagnostics";


    private bool _logsRequested = false;
    private readonly IClinicalManager _clinicalManager;
    private readonly ISessionManager _sessionManager;
    private readonly IBrokerApiClient _brokerClient;
    private DateTime _lastLogRetrievalTime = DateTime.UtcNow;
    /// <summary>
    /// Static, so all instances share one in-flight capture; it is read and replaced only under
    /// CaptureGate.
    /// </summary>
    private static Task<bool?>? _captureInFlight;

    /// <summary>
    /// One client shared by every instance for all PUT uploads.
    /// </summary>
    private static HttpClient httpClient = new HttpClient();
    private static readonly object CaptureGate = new();
    /// <summary>
    /// Image extensions that are left out unless the file sits under the diagnostics folder; the
    /// case-insensitive comparer makes ".PNG" match ".png".
    /// </summary>
    private static readonly HashSet<string> ExcludedLogExtensions = new(
        StringComparer.OrdinalIgnoreCase)
    {
        ".bmp",
        ".png",
        ".jpg",
        ".jpeg",
        ".gif",
        ".tif",
        ".tiff",
        ".webp",
        ".ico"
    };

    public LogCaptureService(ILogger<LogCaptureService> logger, ISessionManager sessionManager, IClinicalManager clinicalManager, IBrokerApiClient brokerClient)
    {
        _logger = logger;
        _sessionManager = sessionManager;
        _clinicalManager = clinicalManager;
        _brokerClient = brokerClient;
    }

    /// <summary>
    /// Concurrent callers share the single in-flight capture instead of each
    /// capturing and uploading the same log archive.
    /// </summary>
    public Task<bool?> CaptureAndUploadAsync(string machineId, string user, string clinical)
    {
        // The check and the replacement happen under one lock, so two callers cannot both see a
        // finished task and start two captures.
        lock (CaptureGate)
        {
            if (_captureInFlight is { IsCompleted: false })
            {
                _logger.LogInformation(
                    "[LogCaptureService::CaptureAndUploadAsync] A log capture is already running; this request shares it");
                return _captureInFlight;
            }

            // The task yields null when no log files were found, false when the upload failed and
            // true when it succeeded.
            _captureInFlight = CaptureAndUploadCoreAsync(machineId, user, clinical);
            return _captureInFlight;
        }
    }

    private async Task<bool?> CaptureAndUploadCoreAsync(string machineId, string user, string clinical)
    {
        // File enumeration is blocking I/O, so it runs on the thread pool rather than on the
        // caller's thread.
        var logFiles = await Task.Run(RetrieveLogs);
        if (logFiles.Count == 0) return null;

        return await UploadLogs(logFiles, machineId, user, clinical);
    }

    public async Task<bool> UploadLogs(IEnumerable<string> logFilePaths, string machineId, string user,
        string clinical)
    {
        var logPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "VelraTix",
            "Logs"
        );
        
        try
        {
            var logFiles = new List<string>(logFilePaths);
            if (logFiles.Count == 0) return false;

            // Temp file so 20MB sits on disk, not in memory. DeleteOnClose cleans
            // it up whatever happens - success, failure, or an exception.
            var zipPath = Path.Combine(Path.GetTempPath(), $"velratix-logs-{Guid.NewGuid():N}.zip");
            await using var zipFile = new FileStream(zipPath, FileMode.CreateNew, FileAccess.ReadWrite,
                FileShare.None, bufferSize: 81920, FileOptions.Asynchronous | FileOptions.DeleteOnClose);

            // The manifest is written through the trailer callback, which receives the number of
            // files the builder left out, so the manifest records that count.
            var archive = await LogArchiveBuilder.WriteAsync(
                logFiles,
                logsRoot: logPath,
                output: zipFile,
                writeTrailer: (arch, leftOut) => WriteManifest(arch, machineId, user, clinical, leftOut));
            if (archive.FilesLeftOut > 0)
                _logger.LogInformation(
                    "[LogCaptureService::UploadLogs] Zip reached its size budget: {Included} newest files included, {LeftOut} older files left out",
                    archive.FilesIncluded, archive.FilesLeftOut);

            // The broker is told the exact byte size of the finished zip, and the same length is
            // sent as Content-Length on the PUT.
            var zipLength = zipFile.Length;
            var upload = await _brokerClient.GetLogUploadUrlAsync(new LogUploadUrlRequest
            {
                MachineId = machineId,
                Source = "app",
                ByteSize = zipLength
            });


            if (string.IsNullOrEmpty(upload?.UploadUrl))
            {
                _logger.LogError(
                    "[LogCaptureService::UploadLogs] Broker returned no upload URL");
                ReportUploadError("[LogCaptureService::UploadLogs] Broker returned no upload URL");
                return false;
            }

            // Writing the archive leaves the position at the end; without rewinding, StreamContent
            // would send nothing from this stream.
            zipFile.Position = 0;

            using var putContent = new StreamContent(zipFile);
            putContent.Headers.ContentType = new("application/zip");
            putContent.Headers.ContentLength = zipLength;

            var response = await httpClient.PutAsync(upload.UploadUrl, putContent);
            if (!response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                _logger.LogError(
                    "[LogCaptureService::UploadLogs] Failed to upload logs. Status: {StatusCode}, Response: {Response}",
                    response.StatusCode, responseContent);

                ReportUploadError(
                    $"[LogCaptureService::UploadLogs] S3 upload failed. Server returned back code => {response.StatusCode}");
                // The broker is acked with failure, the status and the response body; the ack
                // cannot change this method's return value.
                await AckUpload(upload.RequestId, false, $"S3 PUT returned {response.StatusCode}: {responseContent}");
            }
            else
            {
                _logger.LogInformation(
                    "[LogCaptureService::UploadLogs] Uploaded logs to {ObjectKey}",
                    upload.ObjectKey);
                await AckUpload(upload.RequestId, true);
            }

            // Only the PUT status decides the result, because ack errors are swallowed inside
            // AckUpload.
            return response.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            // Any exception from archiving, the broker call or the PUT ends here and yields false;
            // the temp zip is still removed when its stream is disposed.
            _logger.LogError(ex,
                "[LogCaptureService::UploadLogs] Error uploading logs: {Message} {StackTrace} {InnerException}",
                ex.Message, ex.StackTrace, ex.InnerException);
            ReportUploadError($"[LogCaptureService::UploadLogs] Error uploading logs: {ex.Message} - {ex.StackTrace}");
            return false;
        }
    }

    private async Task AckUpload(string? requestId, bool success, string? errorMessage = null)
    {
        try
        {
            // A missing request id is sent as an empty string.
            await _brokerClient.AckLogUploadAsync(requestId ?? string.Empty, success, errorMessage);
        }
        catch (Exception ex)
        {
            // Ack is best-effort
            _logger.LogWarning(ex,
                "[LogCaptureService::AckUpload] Failed to ack upload {RequestId}", requestId);
        }
    }

    // Plain text, not JSON - these get read by humans.
    private void WriteManifest(System.IO.Compression.ZipArchive archive,
        string machineId, string user, string clinical, int filesLeftOut)
    {
        var manifest = archive.CreateEntry("_manifest.txt");
        // Disposing the writer at the end of the method flushes and closes the entry stream.
        using var sw = new StreamWriter(manifest.Open());
        sw.WriteLine("MachineId:      " + machineId);
        sw.WriteLine("User:           " + user);
        sw.WriteLine("ClinicalSystem: " + clinical);
        // When there is no current organisation these lines keep their label with an empty value,
        // because concatenating null adds nothing.
        sw.WriteLine("Organisation:   " + _sessionManager.CurrentOrganization?.Name);
        sw.WriteLine("OdsCode:        " + _sessionManager.CurrentOrganization?.Code);
        sw.WriteLine("Version:        " + VelraTix.Core.Helpers.Helpers.GetVersion());
        sw.WriteLine($"CapturedAtUtc:  {DateTime.UtcNow:O}");
        sw.WriteLine($"FilesLeftOut:   {filesLeftOut}");
    }

    private void ReportUploadError(string message)
    {
        // Sends the message to the error reporter tagged with the clinical system name and the
        // current organisation name, or "unknown" when none is set.
        RollbarProvider.Instance
            .UpdateCustomField("ClinicalSystem", Enum.GetName(typeof(ClinicalSystem), _clinicalManager.ClinicalSystem))
            .UpdateCustomField("OrganizatonID", _sessionManager.CurrentOrganization?.Name ?? "unknown")
            .Error(message);
    }

    private static bool IsUploadable(string path, string diagnosticsRoot)
    {
        // A non-image file is uploadable wherever it is; only image files go through the location
        // check below.
        if (!ExcludedLogExtensions.Contains(Path.GetExtension(path)))
        {
            return true;
        }

        try
        {
            // Both paths are resolved the same way, so the prefix test compares like with like,
            // and a null from either rejects the file. For example, root ".../Logs/diagnostics/"
            // matches ".../Logs/diagnostics/a.png" but not ".../Logs/diagnostics2/a.png", because
            // the root keeps its trailing separator.
            var realRoot = ResolveCanonicalPath(diagnosticsRoot);
            var realPath = ResolveCanonicalPath(path);
            return realRoot is not null && realPath is not null &&
                   realPath.StartsWith(realRoot, StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            // Any failure while resolving paths or reading attributes rejects the image.
            return false;
        }
    }

    /// <summary>
    /// Returns the full path, or null when the file or any existing directory from its parent up to
    /// the drive root is a reparse point such as a symbolic link or junction.
    /// </summary>
    private static string? ResolveCanonicalPath(string path)
    {
        var fullPath = Path.GetFullPath(path);
        // For a path ending in a separator, that directory itself is the first one checked;
        // otherwise the checks start from its containing directory.
        var parentPath = Path.EndsInDirectorySeparator(fullPath)
            ? fullPath
            : Path.GetDirectoryName(fullPath) ?? fullPath;
        for (var directory = new DirectoryInfo(parentPath); directory is not null; directory = directory.Parent)
        {
            if (directory.Exists && directory.Attributes.HasFlag(FileAttributes.ReparsePoint))
            {
                return null;
            }
        }

        var file = new FileInfo(fullPath);
        if (file.Exists && file.Attributes.HasFlag(FileAttributes.ReparsePoint))
        {
            return null;
        }

        // Restores a trailing separator that GetFullPath dropped, so "diagnostics/" still ends in
        // one and the prefix test cannot match a sibling folder with the same leading name.
        if (!Path.EndsInDirectorySeparator(path) || Path.EndsInDirectorySeparator(fullPath))
        {
            return fullPath;
        }

        return fullPath + Path.DirectorySeparatorChar;
    }

    public List<string> RetrieveLogs()
    {
        var files = new List<string>();
        _lastLogRetrievalTime = DateTime.UtcNow;
        _logsRequested = true;

        try
        {
            var logPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "VelraTix",
                "Logs"
            );

            if (Directory.Exists(logPath))
            {
                // This trailing separator is the one ResolveCanonicalPath keeps for the prefix
                // test in IsUploadable.
                var diagnosticsRoot = Path.Combine(logPath, DiagnosticsFolderName) +
                                      Path.DirectorySeparatorChar;
                // The search is recursive, so files in every subfolder of Logs, including
                // diagnostics, are considered.
                files.AddRange(Directory.EnumerateFiles(logPath, "*", SearchOption.AllDirectories)
                    .Where(path => IsUploadable(path, diagnosticsRoot)));
            }

            // Structured app logs from the clone
            if (Directory.Exists(CloneRuntimePaths.LogRoot))
                files.AddRange(Directory.EnumerateFiles(CloneRuntimePaths.LogRoot, "*.log", SearchOption.TopDirectoryOnly));

            // Takeover state and evidence
            var runtimePaths = WebRuntimePaths.Default();
            var takeoverEvidence = Path.Combine(runtimePaths.TakeoverStateRoot, "takeover-evidence");
            // Fixed state files, each added only if it exists.
            foreach (var stateFile in new[]
                     {
                         runtimePaths.StatusFile,
                         runtimePaths.BootstrapStatusFile,
                         Path.Combine(takeoverEvidence, "history.log"),
                         Path.Combine(takeoverEvidence, "history.1.log")
                     })
            {
                if (File.Exists(stateFile)) files.Add(stateFile);
            }
        }
        catch (Exception ex)
        {
            // An exception stops collection but keeps the files already gathered, so a partial
            // list can still be uploaded.
            _logger.LogError("Error retrieving logs: {ex}", ex);
            ReportUploadError($"[LogCaptureService::RetrieveLogs] Error retrieving logs: {ex.Message} - {ex.StackTrace}");
        }

        return files;
    }
}
