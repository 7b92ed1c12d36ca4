using System.Drawing.Imaging;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;
using VelraTix.ClinicalObserver.Internal.Ocr;
using VelraTix.ClinicalObserver.Internal.Windowing;

namespace VelraTix.ClinicalObserver.Diagnostics
{
    /// <summary>
    /// Writes a redacted snapshot of what the observer sees (its instance ledger, the monitors and
    /// the desktop's top-level windows) for triage.
    /// </summary>
    public interface IDiagnosticSnapshotService
    {
        Task<DiagnosticSnapshotResult> CaptureAsync(string reason, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Captured is false when the request was skipped; SkipReason then says why.
    /// </summary>
    public sealed record DiagnosticSnapshotResult(
        bool Captured,
        string? SnapshotId,
        string Reason,
        int WindowCount,
        int ImageCount,
        string? SkipReason);

    public sealed class DiagnosticSnapshotOptions
    {
        public string Directory { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Diagnostics", "Snapshots");

        public bool IncludeWindowImages { get; set; } = true;

        public bool IncludeOcrText { get; set; } = true;

        /// <summary>
        /// A request within this long of the last capture is skipped.
        /// </summary>
        public TimeSpan MinimumInterval { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Windows beyond this count are left out and the snapshot is marked truncated.
        /// </summary>
        public int MaxWindows { get; set; } = 200;
    }

    public sealed class DiagnosticSnapshotService : IDiagnosticSnapshotService
    {
        private static readonly JsonSerializerOptions JsonOptions = new()
        {
            WriteIndented = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        };

        private readonly IClinicalObserver _observer;
        private readonly DiagnosticSnapshotOptions _options;
        private readonly ILogger _logger;
        private readonly IBannerOcr _ocr;
        private readonly SemaphoreSlim _gate = new(1, 1);
        private DateTimeOffset? _lastCapturedAt;

        public DiagnosticSnapshotService(IClinicalObserver observer, DiagnosticSnapshotOptions options, ILogger<DiagnosticSnapshotService> logger)
            : this(observer, options, logger, new NullBannerOcr())
        {
        }

        internal DiagnosticSnapshotService(IClinicalObserver observer, DiagnosticSnapshotOptions options, ILogger logger, IBannerOcr ocr)
        {
            _observer = observer;
            _options = options;
            _logger = logger;
            _ocr = ocr;
        }

        public async Task<DiagnosticSnapshotResult> CaptureAsync(string reason, CancellationToken cancellationToken = default)
        {
            await _gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var now = DateTimeOffset.UtcNow;
                if (_lastCapturedAt is { } last && now - last < _options.MinimumInterval)
                    return new DiagnosticSnapshotResult(false, null, reason, 0, 0, "rate-limited");

                var snapshotId = $"{now:yyyyMMddTHHmmssfff}-{Guid.NewGuid():N}"[..27];
                Directory.CreateDirectory(_options.Directory);
                var document = await BuildAsync(snapshotId, now, reason, cancellationToken).ConfigureAwait(false);
                var path = Path.Combine(_options.Directory, $"{snapshotId}.json");
                await File.WriteAllTextAsync(path, JsonSerializer.Serialize(document, JsonOptions), cancellationToken).ConfigureAwait(false);
                _lastCapturedAt = now;

                var imageCount = document.Windows.Count(window => window.ImageFile is not null);
                _logger.LogInformation("[DiagnosticSnapshot] Wrote {SnapshotId} ({Reason}): {WindowCount} windows, {ImageCount} images",
                    snapshotId, reason, document.Windows.Count, imageCount);
                return new DiagnosticSnapshotResult(true, snapshotId, reason, document.Windows.Count, imageCount, null);
            }
            finally
            {
                _gate.Release();
            }
        }

        internal async Task<SnapshotDocument> BuildAsync(string snapshotId, DateTimeOffset now, string reason, CancellationToken cancellationToken)
        {
            var instances = _observer.Instances;
            var identifiers = PhiRedactor.CollectPatientIdentifiers(instances);
            var observer = new ObserverStateDocument(
                _observer.IsObservationAvailable,
                _observer.ObservationUnavailableReason,
                instances.Select(instance => new ObservedInstanceDocument(
                    instance.ProcessId,
                    instance.System.ToString(),
                    instance.InstanceKey,
                    instance.OrganisationName,
                    instance.PatientPresence.ToString(),
                    instance.Patient is not null,
                    instance.Patient?.Hash,
                    instance.LoggedOnUser,
                    instance.UserRole,
                    instance.IsForeground,
                    instance.IsApiReachable,
                    instance.WindowTitle is null ? null : PhiRedactor.Redact(instance.WindowTitle, identifiers))).ToList());

            var monitors = new List<MonitorDocument>();
            var windows = new List<WindowDocument>();
            var truncated = false;
            if (OperatingSystem.IsWindows())
            {
                monitors.AddRange(TopLevelWindows.Monitors());
                var trusted = ProcessIdentityGuard.ResolveTrustedProcessIds(instances, _logger).ToHashSet();
                var observed = TopLevelWindows.Enumerate().Where(window => window.IsVisible).ToList();
                truncated = observed.Count > _options.MaxWindows;
                foreach (var window in observed.Take(_options.MaxWindows))
                {
                    string? imageFile = null;
                    string? ocrText = null;
                    if (trusted.Contains(window.ProcessId) && (_options.IncludeWindowImages || _options.IncludeOcrText))
                    {
                        using var bitmap = TopLevelWindows.CaptureWhole(window);
                        if (bitmap is not null && _options.IncludeWindowImages)
                        {
                            imageFile = $"{snapshotId}-{windows.Count}.png";
                            bitmap.Save(Path.Combine(_options.Directory, imageFile), ImageFormat.Png);
                        }
                        if (bitmap is not null && _options.IncludeOcrText
                            && await _ocr.RecogniseAsync(bitmap, cancellationToken).ConfigureAwait(false) is { } text)
                            ocrText = PhiRedactor.Redact(text, identifiers);
                    }

                    windows.Add(new WindowDocument(
                        $"0x{window.Handle:X}", window.ProcessId, PhiRedactor.Redact(window.Title, identifiers), window.ClassName,
                        window.IsVisible, window.IsMinimized, window.IsForeground, window.IsOwned, window.LooksLikeDialog,
                        window.Left, window.Top, window.Width, window.Height, window.Dpi, window.MonitorDevice,
                        imageFile, ocrText));
                }
            }

            return new SnapshotDocument(
                SnapshotDocument.CurrentSchemaVersion,
                snapshotId,
                now,
                reason,
                truncated,
                Redacted: true,
                ImagesIncluded: windows.Any(window => window.ImageFile is not null),
                observer,
                monitors,
                windows);
        }
    }
}
