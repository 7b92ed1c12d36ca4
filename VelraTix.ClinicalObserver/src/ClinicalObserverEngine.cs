using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using VelraTix.ClinicalObserver.Internal.Banner;
using VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;
using VelraTix.ClinicalObserver.Internal.Ocr;
using VelraTix.ClinicalObserver.Internal.State;
using VelraTix.ClinicalObserver.Internal.Windowing;

namespace VelraTix.ClinicalObserver.Internal;

/// <summary>
/// The observer engine. Every <see cref="ClinicalObserverOptions.ProcessPollInterval"/> it finds
/// the clinical system instances on this machine (their windows through user32 on Windows; the
/// owners of the API port listeners elsewhere) and checks which of them owns the Altatec and
/// SystmOne API port; every <see cref="ClinicalObserverOptions.OcrInterval"/> it reads each
/// instance's banner and feeds the result through a <see cref="PatientStateMachine"/>.
/// </summary>
/// <remarks>
/// PHI handling: banner text and patient fields are never logged.
/// </remarks>
internal sealed class ClinicalObserverEngine : IClinicalObserver, IDisposable
{
    private static readonly Regex AltatecDbCodeRegex = new(@"DB=(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private readonly ClinicalObserverOptions _options;
    private readonly IBannerOcr _ocr;
    private readonly ILogger _logger;
    private readonly Dictionary<ClinicalSystem, IBannerParser> _parsers;
    private readonly PatientBannerHashComposer _hashComposer = new();
    private readonly PatientHashOptions _hashOptions = new();
    private readonly object _gate = new();
    private readonly Dictionary<Guid, TrackedInstance> _tracked = new();
    private Guid? _activeId;
    private bool _available = true;
    private string? _unavailableReason;
    private CancellationTokenSource? _stop;
    private Task[] _loops = [];

    public ClinicalObserverEngine(ClinicalObserverOptions options, IBannerOcr ocr, ILogger logger)
    {
        _options = options;
        _ocr = ocr;
        _logger = logger;
        _parsers = new IBannerParser[] { new AltatecBannerParser() }.ToDictionary(parser => parser.System);
    }

    public event EventHandler<InstanceAppearedEventArgs>? InstanceAppeared;
    public event EventHandler<InstanceDisappearedEventArgs>? InstanceDisappeared;
    public event EventHandler<PatientChangedEventArgs>? PatientChanged;
    public event EventHandler<FooterContextChangedEventArgs>? FooterContextChanged;
    public event EventHandler<ActiveChangedEventArgs>? ActiveChanged;
    public event EventHandler<OrganisationChangedEventArgs>? OrganisationChanged;
    public event EventHandler<ApiReachabilityChangedEventArgs>? ApiReachabilityChanged;
    public event EventHandler<ObservationAvailabilityChangedEventArgs>? ObservationAvailabilityChanged;

    public IReadOnlyList<ClinicalSystemInstance> Instances
    {
        get
        {
            lock (_gate)
                return _tracked.Values.Select(tracked => tracked.Instance).OrderBy(instance => instance.FirstSeen).ToList();
        }
    }

    public ClinicalSystemInstance? Active
    {
        get
        {
            lock (_gate)
                return _activeId is { } id && _tracked.TryGetValue(id, out var tracked) ? tracked.Instance : null;
        }
    }

    public bool IsObservationAvailable => _available;

    public string? ObservationUnavailableReason => _unavailableReason;

    public void Start()
    {
        lock (_gate)
        {
            if (_stop is not null)
                return;
            _stop = new CancellationTokenSource();
        }

        var token = _stop.Token;
        if (!OperatingSystem.IsWindows())
        {
            const string reason = "Clinical system windows can only be read on Windows; API reachability is still polled.";
            SetAvailability(false, reason);
            _options.OnOcrUnavailable?.Invoke(reason);
            _loops = [Task.Run(() => RunEveryAsync(_options.ProcessPollInterval, RunProcessCycle, token))];
            return;
        }

        if (_ocr is NullBannerOcr)
        {
            // Banners still capture, but nothing reads them, so every instance stays Unknown.
            _options.OnOcrUnavailable?.Invoke($"No OCR engine is available for {_options.OcrLanguage}.");
        }

        _loops =
        [
            Task.Run(() => RunEveryAsync(_options.ProcessPollInterval, RunProcessCycle, token)),
            Task.Run(() => RunEveryAsync(_options.OcrInterval, RunBannerCycleAsync, token)),
        ];
    }

    public void Stop()
    {
        CancellationTokenSource? stop;
        lock (_gate)
        {
            stop = _stop;
            _stop = null;
        }

        if (stop is null)
            return;

        stop.Cancel();
        try
        {
            Task.WaitAll(_loops, TimeSpan.FromSeconds(5));
        }
        catch (AggregateException)
        {
            // Loops end by cancellation.
        }
        stop.Dispose();
        _logger.LogInformation("[ClinicalObserver] Stopped");
    }

    public void Dispose() => Stop();

    private async Task RunEveryAsync(TimeSpan interval, Func<CancellationToken, Task> cycle, CancellationToken token)
    {
        using var timer = new PeriodicTimer(interval);
        do
        {
            if (!(_options.IsEnabled?.Invoke() ?? true))
                continue;
            try
            {
                await cycle(token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[ClinicalObserver] Observation cycle failed");
            }
        }
        while (await WaitAsync(timer, token).ConfigureAwait(false));
    }

    private static async Task<bool> WaitAsync(PeriodicTimer timer, CancellationToken token)
    {
        try
        {
            return await timer.WaitForNextTickAsync(token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            return false;
        }
    }

    // ---------------- Instances and API reachability ----------------

    private Task RunProcessCycle(CancellationToken token)
    {
        var now = DateTimeOffset.UtcNow;
        var sightings = OperatingSystem.IsWindows() ? SightWindows() : SightApiListeners();
        var raise = new List<Action>();

        lock (_gate)
        {
            foreach (var sighting in sightings)
            {
                var existing = _tracked.Values.FirstOrDefault(tracked =>
                    tracked.Instance.ProcessId == sighting.ProcessId && tracked.Instance.System == sighting.System);
                if (existing is null)
                {
                    var instance = new ClinicalSystemInstance(
                        Guid.NewGuid(), sighting.ProcessId, sighting.System, sighting.InstanceKey, sighting.OrganisationName,
                        PatientPresence.Unknown, null, sighting.Window?.Title, sighting.IsForeground, null,
                        now, now, sighting.IsForeground ? now : null);
                    _tracked[instance.Id] = new TrackedInstance(instance, sighting.Window);
                    raise.Add(() => InstanceAppeared?.Invoke(this, new InstanceAppearedEventArgs { Instance = instance }));
                    continue;
                }

                var previous = existing.Instance;
                existing.Window = sighting.Window;
                existing.Instance = previous with
                {
                    InstanceKey = sighting.InstanceKey,
                    OrganisationName = sighting.OrganisationName,
                    WindowTitle = sighting.Window?.Title,
                    IsForeground = sighting.IsForeground,
                    LastSeen = now,
                    LastForegroundAt = sighting.IsForeground ? now : previous.LastForegroundAt,
                };
                if (previous.InstanceKey != sighting.InstanceKey || previous.OrganisationName != sighting.OrganisationName)
                {
                    var current = existing.Instance;
                    raise.Add(() => OrganisationChanged?.Invoke(this, new OrganisationChangedEventArgs { Previous = previous, Current = current }));
                }
            }

            foreach (var gone in _tracked.Values
                         .Where(tracked => !sightings.Any(s => s.ProcessId == tracked.Instance.ProcessId && s.System == tracked.Instance.System))
                         .ToList())
            {
                _tracked.Remove(gone.Instance.Id);
                raise.Add(() => InstanceDisappeared?.Invoke(this, new InstanceDisappearedEventArgs { Instance = gone.Instance }));
            }
        }

        ProbeApiPorts(raise);
        ResolveActive(raise);
        Raise(raise);
        return Task.CompletedTask;
    }

    /// <summary>
    /// An instance is API-reachable when its own process owns the listener on its system's port.
    /// </summary>
    private void ProbeApiPorts(List<Action> raise)
    {
        var owners = new Dictionary<ClinicalSystem, int?>
        {
            [ClinicalSystem.Altatec] = ApiPortListener.FindOwnerProcessId(_options.AltatecApiPort),
            [ClinicalSystem.SystmOne] = ApiPortListener.FindOwnerProcessId(_options.SystmOneApiPort),
        };

        lock (_gate)
        {
            foreach (var tracked in _tracked.Values)
            {
                var previous = tracked.Instance;
                if (!owners.TryGetValue(previous.System, out var owner))
                    continue;
                var reachable = owner == previous.ProcessId;
                if (previous.IsApiReachable == reachable)
                    continue;
                var current = tracked.Instance = previous with { IsApiReachable = reachable };
                raise.Add(() => ApiReachabilityChanged?.Invoke(this, new ApiReachabilityChangedEventArgs { Previous = previous, Current = current }));
            }
        }
    }

    /// <summary>
    /// The active instance is the one most recently in the foreground.
    /// </summary>
    private void ResolveActive(List<Action> raise)
    {
        lock (_gate)
        {
            var active = _tracked.Values
                .Select(tracked => tracked.Instance)
                .Where(instance => instance.LastForegroundAt is not null)
                .OrderByDescending(instance => instance.LastForegroundAt)
                .FirstOrDefault();
            if (active?.Id == _activeId)
                return;

            var previous = _activeId is { } id && _tracked.TryGetValue(id, out var was) ? was.Instance : null;
            _activeId = active?.Id;
            raise.Add(() => ActiveChanged?.Invoke(this, new ActiveChangedEventArgs { Previous = previous, Current = active }));
        }
    }

    /// <summary>
    /// Windows: one sighting per clinical system process, from its top-level window (the
    /// foreground one, else the largest).
    /// </summary>
    private static List<Sighting> SightWindows()
    {
        var sightings = new List<Sighting>();
        foreach (var group in TopLevelWindows.Enumerate()
                     .Where(window => window.IsVisible && !window.IsOwned && window.Title.Length > 0)
                     .GroupBy(window => window.ProcessId))
        {
            var window = group.OrderByDescending(w => w.IsForeground).ThenByDescending(w => w.Width * w.Height).First();
            var system = ClassifyProcess(group.Key, window.Title);
            if (system == ClinicalSystem.Unknown)
                continue;

            var (key, organisation) = system == ClinicalSystem.Altatec
                ? (AltatecDbCodeRegex.Match(window.Title) is { Success: true } db ? db.Groups[1].Value : group.Key.ToString(), null)
                : (group.Key.ToString(), SystmOneOrganisation(window.Title));
            sightings.Add(new Sighting(group.Key, system, key, organisation, window.IsForeground, window));
        }
        return sightings;
    }

    /// <summary>
    /// Elsewhere no window can be read: the owner of each API port listener is the instance, and
    /// it stays one while its process runs.
    /// </summary>
    private List<Sighting> SightApiListeners()
    {
        var sightings = new List<Sighting>();
        foreach (var (system, port) in new[] { (ClinicalSystem.Altatec, _options.AltatecApiPort), (ClinicalSystem.SystmOne, _options.SystmOneApiPort) })
        {
            if (ApiPortListener.FindOwnerProcessId(port) is { } owner)
                sightings.Add(new Sighting(owner, system, owner.ToString(), null, false, null));
        }

        lock (_gate)
        {
            foreach (var instance in _tracked.Values.Select(tracked => tracked.Instance))
            {
                if (!sightings.Any(s => s.ProcessId == instance.ProcessId && s.System == instance.System) && IsRunning(instance.ProcessId))
                    sightings.Add(new Sighting(instance.ProcessId, instance.System, instance.InstanceKey, instance.OrganisationName, false, null));
            }
        }
        return sightings;
    }

    /// <summary>
    /// PrivoFen hosts (and the Altatec host client) are Altatec; a java/SystmOne process with a
    /// SystmOne window title is SystmOne.
    /// </summary>
    private static ClinicalSystem ClassifyProcess(int processId, string title)
    {
        string name;
        try
        {
            using var process = Process.GetProcessById(processId);
            name = process.ProcessName;
        }
        catch (Exception ex) when (ex is ArgumentException or InvalidOperationException)
        {
            return ClinicalSystem.Unknown;
        }

        if (name.Contains("PrivoFen", StringComparison.OrdinalIgnoreCase)
            || name.Equals("Altatec.Host.Client", StringComparison.OrdinalIgnoreCase))
            return ClinicalSystem.Altatec;
        if ((name.Equals("javaw", StringComparison.OrdinalIgnoreCase)
             || name.Equals("java", StringComparison.OrdinalIgnoreCase)
             || name.Equals("SystmOne", StringComparison.OrdinalIgnoreCase))
            && title.Contains("SystmOne", StringComparison.OrdinalIgnoreCase))
            return ClinicalSystem.SystmOne;
        return ClinicalSystem.Unknown;
    }

    /// <summary>
    /// "SystmOne 1.0 at Example Surgery - User Name" gives "Example Surgery".
    /// </summary>
    private static string? SystmOneOrganisation(string title)
    {
        var at = title.IndexOf(" at ", StringComparison.OrdinalIgnoreCase);
        if (at < 0)
            return null;
        var rest = title[(at + 4)..];
        var dash = rest.IndexOf(" - ", StringComparison.Ordinal);
        var name = (dash > 0 ? rest[..dash] : rest).Trim();
        return name.Length > 0 ? name : null;
    }

    private static bool IsRunning(int processId)
    {
        try
        {
            using var process = Process.GetProcessById(processId);
            return !process.HasExited;
        }
        catch (Exception ex) when (ex is ArgumentException or InvalidOperationException)
        {
            return false;
        }
    }

    // ---------------- Banner reading ----------------

    private async Task RunBannerCycleAsync(CancellationToken token)
    {
        var thresholds = ConfirmationThresholds.From(_options.Confirmation);
        List<TrackedInstance> candidates;
        lock (_gate)
            candidates = _tracked.Values.ToList();

        foreach (var tracked in candidates)
        {
            var window = tracked.Window;
            if (window is null || !_parsers.TryGetValue(tracked.Instance.System, out var parser))
                continue;
            if (_options.OcrOnlyWhileForeground && !window.IsForeground)
                continue;

            string? text;
            using (var bitmap = TopLevelWindows.Capture(window, parser.CaptureRegion))
            {
                text = bitmap is null ? null : await _ocr.RecogniseAsync(bitmap, token).ConfigureAwait(false);
                var outcome = ReadOutcome(parser, text);
                var hashChanged = ApplyOutcome(tracked, outcome, thresholds, DateTimeOffset.UtcNow);
                if (bitmap is not null && (_options.SaveCaptureEveryTime || (_options.SaveCaptureOnHashChange && hashChanged)))
                    SaveCapture(bitmap, tracked.Instance);
            }

            if (parser.FooterRegion is { } footerRegion)
            {
                using var footer = TopLevelWindows.Capture(window, footerRegion);
                var footerText = footer is null ? null : await _ocr.RecogniseAsync(footer, token).ConfigureAwait(false);
                if (footerText is not null && parser.ParseFooter(footerText) is { } context)
                    ApplyFooter(tracked, context);
            }
        }
    }

    /// <summary>
    /// Nothing read is Blind; text with no patient banner is Absent; a banner that parses but
    /// cannot be hashed identifies no one, so it is Blind too.
    /// </summary>
    internal CycleOutcome ReadOutcome(IBannerParser parser, string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return CycleOutcome.Blind;

        var fields = parser.Parse(text);
        if (fields is null)
            return CycleOutcome.Absent;

        var hash = _hashComposer.Compose(fields, _hashOptions);
        return hash.HasHash ? CycleOutcome.Present(hash.Hash!, fields, hash.Kind!.Value) : CycleOutcome.Blind;
    }

    /// <returns>True when the confirmed patient hash changed.</returns>
    private bool ApplyOutcome(TrackedInstance tracked, CycleOutcome outcome, ConfirmationThresholds thresholds, DateTimeOffset now)
    {
        ClinicalSystemInstance previous, current;
        lock (_gate)
        {
            var transition = tracked.Machine.Apply(outcome, thresholds, now);
            if (transition is null || !_tracked.ContainsKey(tracked.Instance.Id))
                return false;

            previous = tracked.Instance;
            current = tracked.Instance = previous with
            {
                PatientPresence = transition.CurrentState,
                Patient = ToPublic(tracked.Machine.LastObservation),
            };
        }

        RaiseSafely(() => PatientChanged?.Invoke(this, new PatientChangedEventArgs { Previous = previous, Current = current }));
        return previous.Patient?.Hash != current.Patient?.Hash;
    }

    private void ApplyFooter(TrackedInstance tracked, BannerContext context)
    {
        ClinicalSystemInstance previous, current;
        lock (_gate)
        {
            previous = tracked.Instance;
            if (previous.LoggedOnUser == context.LoggedOnUser && previous.UserRole == context.UserRole)
                return;
            current = tracked.Instance = previous with { LoggedOnUser = context.LoggedOnUser, UserRole = context.UserRole };
        }

        RaiseSafely(() => FooterContextChanged?.Invoke(this, new FooterContextChangedEventArgs { Previous = previous, Current = current }));
    }

    private static PatientObservation? ToPublic(Internal.State.PatientObservation? observation) => observation is null
        ? null
        : new PatientObservation(
            observation.Hash, observation.DisplayLabel, observation.BannerKind, observation.TimestampUtc,
            observation.Surname, observation.Forenames, observation.Title, observation.Dob, observation.Age,
            observation.Sex, observation.NhsDigits);

    /// <summary>
    /// Keeps a copy of the banner capture, then trims the oldest copies until the folder fits
    /// <see cref="ClinicalObserverOptions.CaptureDiagnosticMaxDirectoryBytes"/>.
    /// </summary>
    private void SaveCapture(Bitmap bitmap, ClinicalSystemInstance instance)
    {
        var directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "ClinicalObserver", "Captures");
        Directory.CreateDirectory(directory);
        bitmap.Save(Path.Combine(directory, $"{DateTimeOffset.UtcNow:yyyyMMddTHHmmssfff}-{instance.System}-{instance.ProcessId}.png"), ImageFormat.Png);

        var files = new DirectoryInfo(directory).GetFiles("*.png").OrderBy(file => file.CreationTimeUtc).ToList();
        var total = files.Sum(file => file.Length);
        foreach (var file in files)
        {
            if (total <= _options.CaptureDiagnosticMaxDirectoryBytes)
                break;
            total -= file.Length;
            file.Delete();
        }
    }

    // ---------------- Events ----------------

    private void SetAvailability(bool available, string? reason)
    {
        if (_available == available && _unavailableReason == reason)
            return;
        _available = available;
        _unavailableReason = reason;
        _logger.LogInformation("[ClinicalObserver] Observation available={Available} ({Reason})", available, reason ?? "-");
        RaiseSafely(() => ObservationAvailabilityChanged?.Invoke(this, new ObservationAvailabilityChangedEventArgs(available, reason)));
    }

    private void Raise(List<Action> raise)
    {
        foreach (var action in raise)
            RaiseSafely(action);
    }

    private void RaiseSafely(Action raise)
    {
        try
        {
            raise();
        }
        catch (Exception ex)
        {
            // A failing subscriber must not stop observation.
            _logger.LogWarning(ex, "[ClinicalObserver] Event handler threw");
        }
    }

    private sealed record Sighting(
        int ProcessId,
        ClinicalSystem System,
        string InstanceKey,
        string? OrganisationName,
        bool IsForeground,
        ObservedWindow? Window);

    private sealed class TrackedInstance(ClinicalSystemInstance instance, ObservedWindow? window)
    {
        public ClinicalSystemInstance Instance { get; set; } = instance;

        public ObservedWindow? Window { get; set; } = window;

        public PatientStateMachine Machine { get; } = new();
    }
}
