using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using VelraTix.Configuration;
using VelraTix.Web.Runtime;

namespace VelraTix.PlatformServices;

/// <summary>
/// Starts the web runtime beside VelraTix.exe and keeps it running: the supervisor
/// (VelraTix.Web.Supervisor.exe, which runs VelraTix.Web.exe) is launched when the organisation has
/// the runtime on, on the schedule <see cref="WebRuntimeRelaunchPolicy"/> keeps. The bootstrapper
/// has no build here, so the supervisor is launched directly; a missing supervisor is reported as
/// <see cref="BootstrapLaunchOutcome.Missing"/>.
/// </summary>
public sealed class WebRuntimeService : IDisposable
{
    internal const string SupervisorExeName = "VelraTix.Web.Supervisor.exe";
    internal const string RuntimeFlagKey = "FeatureFlags:EnableVelraTixWebRuntime";
    private static readonly TimeSpan TickInterval = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan EnabledRecheckInterval = TimeSpan.FromMinutes(5);

    private readonly ILogger<WebRuntimeService> _logger;
    private readonly IConfiguration _configuration;
    private readonly Func<string> _norriFen;
    private readonly WebRuntimeRelaunchPolicy _policy = new();
    private readonly WebRuntimePaths _paths;
    private readonly string _installDirectory;
    private readonly object _gate = new();
    private Timer _timer;
    private Process _supervisor;
    private bool _disposed;
    private DateTimeOffset _supervisorStartedAt;
    private DateTimeOffset _nextEnabledCheck = DateTimeOffset.MinValue;

    public WebRuntimeService(ILogger<WebRuntimeService> logger, IConfiguration configuration, Func<string> norriFen)
        : this(logger, configuration, norriFen, WebRuntimePaths.Default(), AppContext.BaseDirectory)
    {
    }

    internal WebRuntimeService(ILogger<WebRuntimeService> logger, IConfiguration configuration, Func<string> norriFen,
        WebRuntimePaths paths, string installDirectory)
    {
        _logger = logger;
        _configuration = configuration;
        _norriFen = norriFen ?? (() => null);
        _paths = paths;
        _installDirectory = installDirectory;
    }

    public void Start()
    {
        lock (_gate)
        {
            if (_disposed || _timer != null)
                return;

            _timer = new Timer(_ => Tick(DateTimeOffset.UtcNow), null, TimeSpan.Zero, TickInterval);
        }
    }

    /// <summary>
    /// One pass of the schedule: notes the supervisor's readiness or exit, the bootstrap outcome,
    /// and launches when the runtime is on and a launch is due.
    /// </summary>
    internal void Tick(DateTimeOffset now)
    {
        lock (_gate)
        {
            if (_disposed)
                return;

            try
            {
                if (_supervisor != null)
                {
                    if (_supervisor.HasExited)
                    {
                        _logger?.LogInformation("[WebRuntimeService] Supervisor exited with code {Code}", _supervisor.ExitCode);
                        _supervisor.Dispose();
                        _supervisor = null;
                        _policy.OnSupervisorReleased(now);
                    }
                    else if (WebRuntimeStatus.TryRead(_paths.StatusFile) is { AppReady: true } status && status.UpdatedUtc >= _supervisorStartedAt)
                    {
                        _policy.OnSupervisorReady(now);
                    }
                }

                if (_policy.NeedsBootstrapOutcome(now)
                    && _policy.OnBootstrapStatus(BootstrapStatus.TryRead(_paths.BootstrapStatusFile), now))
                {
                    _logger?.LogWarning("[WebRuntimeService] The web runtime launch was refused by application control; pausing launches");
                }

                if (_supervisor != null || !_policy.IsDue(now) || now < _nextEnabledCheck)
                    return;

                if (!IsRuntimeEnabled())
                {
                    // Off for this organisation: asked again later rather than on every tick.
                    _nextEnabledCheck = now + EnabledRecheckInterval;
                    return;
                }

                _policy.OnLaunching(now);
                var outcome = Launch(now);
                if (_policy.OnLaunchOutcome(outcome, now))
                {
                    _logger?.LogWarning("[WebRuntimeService] Launch blocked by policy; next probe at {Next}", _policy.NextAttempt);
                }
            }
            catch (Exception ex)
            {
                _logger?.LogWarning(ex, "[WebRuntimeService] Web runtime tick failed");
            }
        }
    }

    /// <summary>
    /// The organisation's web_runtime_status when it can be read, else the seeded feature flag.
    /// </summary>
    private bool IsRuntimeEnabled()
    {
        var provider = (_configuration as IConfigurationRoot)?.Providers
            .OfType<VelraTixFeatureFlagsConfigurationProvider>()
            .FirstOrDefault();
        if (provider != null && provider.TryReadWebRuntimeFlagsForOrganization(_norriFen(), out var runtimeEnabled, out _))
            return runtimeEnabled;

        return _configuration?.GetValue<bool>(RuntimeFlagKey) ?? false;
    }

    private BootstrapLaunchOutcome Launch(DateTimeOffset now)
    {
        var supervisorPath = Path.Combine(_installDirectory, SupervisorExeName);
        if (!File.Exists(supervisorPath))
        {
            _logger?.LogInformation("[WebRuntimeService] {Exe} not found in {Directory}", SupervisorExeName, _installDirectory);
            return BootstrapLaunchOutcome.Missing;
        }

        try
        {
            using var current = Process.GetCurrentProcess();
            var start = new ProcessStartInfo(supervisorPath)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = _installDirectory,
            };
            start.ArgumentList.Add("--parent-pid");
            start.ArgumentList.Add(Environment.ProcessId.ToString());
            start.ArgumentList.Add("--parent-start-time-utc-ticks");
            start.ArgumentList.Add(current.StartTime.ToUniversalTime().Ticks.ToString());
            start.ArgumentList.Add("--bundled-dir");
            start.ArgumentList.Add(_installDirectory);
            start.ArgumentList.Add("--data-root");
            start.ArgumentList.Add(_paths.Root);

            _supervisor = Process.Start(start);
            _supervisorStartedAt = now;
            _logger?.LogInformation("[WebRuntimeService] Supervisor started (pid {Pid})", _supervisor?.Id);
            return BootstrapLaunchOutcome.Launched;
        }
        catch (Exception ex) when (WebRuntimeRelaunchPolicy.IsApplicationControlBlock(ex))
        {
            return BootstrapLaunchOutcome.BlockedByPolicy;
        }
        catch (Win32Exception ex)
        {
            _logger?.LogWarning(ex, "[WebRuntimeService] Supervisor could not be started");
            return BootstrapLaunchOutcome.Missing;
        }
    }

    public void Dispose()
    {
        lock (_gate)
        {
            if (_disposed)
                return;

            _disposed = true;
            _timer?.Dispose();
            // The supervisor watches this process and stops on its own once it has gone.
            _supervisor?.Dispose();
            _supervisor = null;
        }
    }
}
