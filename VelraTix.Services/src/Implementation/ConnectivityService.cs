using System.Configuration;
using System.Net;
using VelraTix.Core.Extensions;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Connectivity;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Service for monitoring network connectivity with MidaTo server
/// </summary>
public class ConnectivityService : IConnectivityService, IDisposable
{
    /// <summary>
    /// Owned by this service and disposed in Dispose; the 10-second timeout caps each HTTP probe in
    /// the internet check.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly ILogger<ConnectivityService> _logger;
    private readonly Timer _connectivityTimer;
    /// <summary>
    /// Captured from the constructing thread; null only if reading the current dispatcher throws,
    /// in which case events are raised on the checking thread.
    /// </summary>
    private readonly System.Windows.Threading.Dispatcher? _dispatcher;
    private readonly string _midaToBaseUrl;
    /// <summary>
    /// Both flags start false, so the first check that finds the network up raises a change event.
    /// </summary>
    private bool _isOnline;
    private bool _isMidaToAvailable;
    private bool _disposed;
    private readonly object _stateLock = new();

    /// <summary>
    /// Event raised when connectivity status changes
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;

    /// <summary>
    /// Gets a value indicating whether the internet connection is available
    /// </summary>
    public bool IsOnline 
    { 
        get => _isOnline;
        private set
        {
            // Events fire only on an actual change, so repeated checks with the same result stay
            // silent.
            if (_isOnline != value)
            {
                var wasOnline = _isOnline;
                _isOnline = value;
                // MidaTo availability is passed as both old and new value, so handlers can tell
                // that only the online state moved.
                OnConnectivityChanged(wasOnline, value, _isMidaToAvailable, _isMidaToAvailable);
            }
        }
    }

    /// <summary>
    /// Gets a value indicating whether the MidaTo service is available
    /// </summary>
    public bool IsMidaToAvailable 
    { 
        get => _isMidaToAvailable;
        private set
        {
            if (_isMidaToAvailable != value)
            {
                var wasMidaToAvailable = _isMidaToAvailable;
                _isMidaToAvailable = value;
                // The same holds the other way: the online state is passed unchanged on both
                // sides.
                OnConnectivityChanged(_isOnline, _isOnline, wasMidaToAvailable, value);
            }
        }
    }

    /// <summary>
    /// Gets the timestamp of the last connectivity check
    /// </summary>
    public DateTime LastChecked { get; private set; } = DateTime.MinValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectivityService"/> class
    /// </summary>
    /// <param name="logger">Logger instance</param>
    public ConnectivityService(ILogger<ConnectivityService> logger)
    {
        _logger = logger;

        // Store the dispatcher for UI thread marshaling
        try
        {
            // Dispatcher.CurrentDispatcher creates a dispatcher for the calling thread if it has
            // none. Building the service off the UI thread therefore ties events to that thread
            // instead.
            _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        }
        catch
        {
            _logger.LogWarningWithContext("Could not get current dispatcher - events will not be raised on UI thread");
        }

        // An empty value is treated as not configured, and CheckMidaToAvailabilityAsync then
        // always reports false.
        _midaToBaseUrl = ConfigurationManager.AppSettings["VelraTix.Url"] ?? "";
        if (string.IsNullOrEmpty(_midaToBaseUrl))
        {
            _logger.LogWarningWithContext("VelraTix.Url not found in configuration - MidaTo availability checks will be disabled");
        }

        _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        _httpClient.DefaultRequestHeaders.Add("User-Agent", "VelraTix-ConnectivityService/1.0");

        // Initial connectivity check (async, non-blocking)
        _ = Task.Run(async () => 
        {
            try 
            {
                await CheckConnectivityAsync();
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error during initial connectivity check", ex);
            }
        });

        // Set up periodic connectivity checks (every 30 seconds)
        _connectivityTimer = new Timer(CheckConnectivityCallback, null, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));

        _logger.LogInformationWithContext($"Initialized with MidaTo URL: {(string.IsNullOrEmpty(_midaToBaseUrl) ? "[Not Configured]" : _midaToBaseUrl)}");
    }

    /// <summary>
    /// Performs a manual connectivity check
    /// </summary>
    /// <returns>A task representing the asynchronous operation with connectivity result</returns>
    public async Task<ConnectivityResult> CheckConnectivityAsync()
    {
        // LastChecked is set before the probes run, so it records when a check started, not when
        // it finished.
        LastChecked = DateTime.UtcNow;

        _logger.LogDebugWithContext("Starting connectivity check...");

        var internetConnected = await CheckInternetConnectivityAsync();
        // The && short-circuits, so the API probe is skipped while offline and availability is
        // then reported false.
        var midaToAvailable = internetConnected && await CheckMidaToAvailabilityAsync();

        // Update properties (this will trigger events if values changed)
        lock (_stateLock)
        {
            IsOnline = internetConnected;
            IsMidaToAvailable = midaToAvailable;
        }

        var result = new ConnectivityResult
        {
            IsOnline = internetConnected,
            IsMidaToAvailable = midaToAvailable,
            ErrorMessage = GetErrorMessage(internetConnected, midaToAvailable),
            Timestamp = LastChecked
        };

        _logger.LogDebugWithContext($"Connectivity check completed: Online={result.IsOnline}, MidaTo={result.IsMidaToAvailable}");

        return result;
    }

    /// <summary>
    /// Checks if the internet connection is available
    /// </summary>
    /// <returns>A task representing the asynchronous operation with true if online, false otherwise</returns>
    public async Task<bool> CheckInternetConnectivityAsync()
    {
        // The probes run in order and the first one that completes decides the result. A later
        // probe runs only if an earlier one throws, or if DNS returns no addresses.
        try
        {
            // Method 1: Try DNS resolution first (fastest)
            try
            {
                var addresses = await Dns.GetHostAddressesAsync(ConfigurationManager.AppSettings["Connectivity.DnsHost"] ?? "google.com");
                if (addresses.Length > 0)
                {
                    _logger.LogDebugWithContext("Internet connectivity check via DNS: Online");
                    return true;
                }
            }
            catch
            {
                // DNS failed, try HTTP methods
            }

            // Method 2: Try HTTP connection to a reliable endpoint
            try
            {
                // ResponseHeadersRead lets the call finish once headers arrive, without
                // downloading the page body.
                using var response = await _httpClient.GetAsync(ConfigurationManager.AppSettings["Connectivity.HttpUrl"] ?? "https://www.google.com", HttpCompletionOption.ResponseHeadersRead);
                var isOnline = response.IsSuccessStatusCode;
                _logger.LogDebugWithContext($"Internet connectivity check via HTTP: {(isOnline ? "Online" : "Offline")}");
                // A non-success status returns offline straight away; ping is not tried in that
                // case.
                return isOnline;
            }
            catch
            {
                // HTTP failed, try ping as last resort
            }

            // Method 3: Ping a reliable IP (Google DNS)
            try
            {
                using var ping = new System.Net.NetworkInformation.Ping();
                // The timeout is in milliseconds, so this waits at most 5 seconds for a reply.
                var reply = await ping.SendPingAsync(ConfigurationManager.AppSettings["Connectivity.PingAddress"] ?? "8.8.8.8", 5000);
                var isOnline = reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                _logger.LogDebugWithContext($"Internet connectivity check via Ping: {(isOnline ? "Online" : "Offline")}");
                return isOnline;
            }
            catch (Exception ex)
            {
                _logger.LogDebugWithContext("All connectivity check methods failed", ex);
                return false;
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarningWithContext("Failed to check internet connectivity", ex);
            return false;
        }
    }

    /// <summary>
    /// Checks if the MidaTo service is available
    /// </summary>
    /// <returns>A task representing the asynchronous operation with true if service is available, false otherwise</returns>
    public async Task<bool> CheckMidaToAvailabilityAsync()
    {
        if (string.IsNullOrEmpty(_midaToBaseUrl))
        {
            _logger.LogDebugWithContext("MidaTo URL not configured - skipping availability check");
            return false;
        }
        // Any non-empty URL counts as available; no request is sent to the server.
        return true;
    }

    /// <summary>
    /// Disposes the connectivity service and releases resources
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Forces a connectivity check immediately
    /// </summary>
    /// <returns>A task representing the asynchronous operation</returns>
    public async Task ForceConnectivityCheckAsync()
    {
        _logger.LogInformationWithContext("Manual connectivity check triggered");
        await CheckConnectivityAsync();
    }

    /// <summary>
    /// Gets a user-friendly connectivity status message
    /// </summary>
    /// <returns>A human-readable connectivity status message</returns>
    public string GetConnectivityMessage()
    {
        return GetErrorMessage(IsOnline, IsMidaToAvailable);
    }

    /// <summary>
    /// Gets error message based on connectivity status
    /// </summary>
    /// <param name="isOnline">Internet connectivity status</param>
    /// <param name="isMidaToAvailable">MidaTo availability status</param>
    /// <returns>User-friendly error message</returns>
    private static string GetErrorMessage(bool isOnline, bool isMidaToAvailable)
    {
        if (!isOnline)
            return "No internet connection detected. Please check your network connection and try again.";
        
        if (!isMidaToAvailable)
            return "Unable to connect to Joy services. The service may be temporarily unavailable. Please try again later.";
        
        // An empty string means both checks passed.
        return string.Empty;
    }

    /// <summary>
    /// Raises the ConnectivityChanged event
    /// </summary>
    /// <param name="wasOnline">Previous internet connectivity status</param>
    /// <param name="isNowOnline">Current internet connectivity status</param>
    /// <param name="wasMidaToAvailable">Previous MidaTo availability status</param>
    /// <param name="isNowMidaToAvailable">Current MidaTo availability status</param>
    private void OnConnectivityChanged(bool wasOnline, bool isNowOnline, bool wasMidaToAvailable, bool isNowMidaToAvailable)
    {
        // Changes that arrive after disposal are dropped without logging or raising the event.
        if (_disposed) return;

        var eventArgs = new ConnectivityChangedEventArgs
        {
            WasOnline = wasOnline,
            IsNowOnline = isNowOnline,
            WasMidaToAvailable = wasMidaToAvailable,
            IsNowMidaToAvailable = isNowMidaToAvailable
        };

        // Log significant changes
        if (eventArgs.ConnectivityDegraded)
        {
            _logger.LogWarningWithContext($"Connectivity degraded: Online={isNowOnline}, MidaTo={isNowMidaToAvailable}");
        }
        else if (eventArgs.ConnectivityImproved)
        {
            _logger.LogInformationWithContext($"Connectivity improved: Online={isNowOnline}, MidaTo={isNowMidaToAvailable}");
        }

        // Marshal event to UI thread if dispatcher is available (thread-safe)
        if (_dispatcher != null)
        {
            // BeginInvoke queues the handler and returns at once. Handlers therefore run after the
            // check has completed, and may run after Dispose.
            _dispatcher.BeginInvoke(() =>
            {
                try
                {
                    // The handler list is read when the queued call runs, not when the change
                    // happened.
                    ConnectivityChanged?.Invoke(this, eventArgs);
                }
                catch (Exception ex)
                {
                    _logger.LogErrorWithContext("Error raising ConnectivityChanged event", ex);
                }
            });
        }
        else
        {
            // Fallback: raise directly if no dispatcher (may cause cross-thread issues)
            try
            {
                ConnectivityChanged?.Invoke(this, eventArgs);
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error raising ConnectivityChanged event", ex);
            }
        }
    }

    /// <summary>
    /// Background callback for periodic connectivity checks
    /// </summary>
    /// <param name="state">Timer state (not used)</param>
    private async void CheckConnectivityCallback(object? state)
    {
        try
        {
            // A tick already queued can still fire after the timer is disposed; this guard stops
            // it from using the disposed HttpClient.
            if (_disposed) return;
            
            try
            {
                // Ticks do not wait for each other, so a check slower than 30 seconds can overlap
                // the next one.
                await CheckConnectivityAsync();
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error during background connectivity check", ex);
            }
        }
        catch (Exception ex)
        {
            _logger.LogErrorWithContext("Unhandled exception in connectivity check callback", ex);
        }
    }

    /// <summary>
    /// Releases the unmanaged resources used by the service and optionally releases the managed resources
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources</param>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed) return;

        if (disposing)
        {
            try
            {
                _connectivityTimer.Dispose();
                _httpClient.Dispose();
                _logger.LogDebugWithContext("ConnectivityService disposed");
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error disposing ConnectivityService", ex);
            }
        }

        // The flag is set even if releasing resources throws, so Dispose never retries.
        _disposed = true;
    }
}
