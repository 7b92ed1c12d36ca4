/*
 * Sends application telemetry to Azure Application Insights through a TelemetryClient, and exports
 * activities from the "VelraTix" source through OpenTelemetry. The constructor decides once
 * whether anything is sent. It also stamps machine, version and environment as global properties,
 * seeds an unauthenticated context and subscribes to context updates from the event service. Most
 * Track methods copy the caller's properties, fill in common values and the current session
 * context, then hand the item to the client. The async variants run the same synchronous work on
 * the thread pool. Dispose unsubscribes, flushes and shuts down the tracer and configuration,
 * after which context updates are ignored.
 */
using Azure.Monitor.OpenTelemetry.Exporter;
using VelraTix.Core.Events;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Providers.Interfaces;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using OpenTelemetry;
using OpenTelemetry.Trace;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;

namespace VelraTix.Providers.Implementation;

public class ApplicationInsightsProvider : IApplicationInsightsProvider
{
    private readonly TelemetryClient _telemetryClient;
    private readonly ILogger<ApplicationInsightsProvider> _logger;
    private readonly IEventService _eventService;

    private readonly string? _machineId;

    private readonly string? _version;
    private readonly string? _environment;
    private readonly TracerProvider _traceProvider;
    /// <summary>
    /// Latest session context. AddCommonProperties reads it for every item, and
    /// OnTelemetryContextUpdate replaces it, so items tracked after an update carry the new user
    /// and organisation values.
    /// </summary>
    private TelemetryContextUpdateEventArgs? _currentContext;
    /// <summary>
    /// Set once Dispose has run. After that, RefreshDynamicProperties and the context handler
    /// return without touching the client.
    /// </summary>
    private bool _disposed;


    public ApplicationInsightsProvider(IEventService eventService, 
        ILogger<ApplicationInsightsProvider> logger)
    {
        // Required up front because the constructor subscribes through it and Dispose unsubscribes
        // through it.
        _eventService = eventService ?? throw new ArgumentNullException(nameof(eventService));
        _logger = logger;

        // The same connection string is also used below for the OpenTelemetry trace exporter,
        // which is added only when telemetry is enabled.
        var connectionString = GetInstrumentationKey();

        _environment = GetEnvironment();

        // Sending is enabled only when a connection string is set and the environment name
        // contains "Release" (an ordinal, case-sensitive match). A Debug build, including the
        // "Debug" fallback from GetEnvironment, therefore sends nothing even with a configured
        // string.
        if (string.IsNullOrEmpty(connectionString) || !_environment!.Contains("Release"))
        {
            _logger.LogWarning("[ApplicationInsights::ctor] " +
                "Connection string not configured. Telemetry will be disabled.");
            // A client is still created, with sending switched off, so every Track method and the
            // context code run unchanged and simply transmit nothing.
            _telemetryClient = new TelemetryClient(TelemetryConfiguration.CreateDefault());
            _telemetryClient.TelemetryConfiguration.DisableTelemetry = true;

        }

        else
        {
            var config = TelemetryConfiguration.CreateDefault();
            config.ConnectionString = connectionString;
            _telemetryClient = new TelemetryClient(config);

            _logger.LogInformation(
                "[ApplicationInsights::ctor] Initialized with connection string");
        }

        // Both values must be read before SetStaticProperties, which copies them into the client's
        // global properties.
        _machineId = GetMachineId();
        _version = GetApplicationVersion();

        SetStaticProperties();

        // Seeding an empty, unauthenticated context before subscribing means items tracked before
        // the first update already carry the context keys, and User.Id reads "Not Authenticated".
        InitializeDefaultContext();

        // Undone in Dispose; until then every published TelemetryContextUpdateEventArgs reaches
        // OnTelemetryContextUpdate.
        _eventService.Subscribe<TelemetryContextUpdateEventArgs>(OnTelemetryContextUpdate);

        _logger.LogInformation("[ApplicationInsights::ctor] Initialized " +
            "- Version: {Version}, Environment: {Environment}, MachineId: {MachineId}",
            _version, _environment, _machineId);

        // Traces from the "VelraTix" activity source are exported separately from the
        // TelemetryClient and are disposed with the provider.
        var traceBuilder = Sdk.CreateTracerProviderBuilder()
            .AddSource("VelraTix"); // Custom activity source
        // The exporter is attached only when the client is enabled. In disabled mode the tracer
        // provider is still built for the "VelraTix" source but has nowhere to export.
        if (!_telemetryClient.TelemetryConfiguration.DisableTelemetry)
            traceBuilder.AddAzureMonitorTraceExporter(o =>
            {
                o.ConnectionString = GetInstrumentationKey();
            });
        _traceProvider = traceBuilder.Build();



    }

    public void Dispose()
    {
        // All cleanup lives in Dispose(bool). Calling it again does nothing because _disposed is
        // already set.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void Flush()
    {
        // Errors are logged and swallowed, so a failed flush never propagates to callers or to
        // Dispose.
        try
        {
            _telemetryClient?.Flush();
            _logger.LogDebug("[ApplicationInsights::Flush] Telemetry flushed");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsights::Flush] Error flushing Application Insights telemetry");
        }
    }

    public async Task TrackApiCallAsync(string apiName, string endpoint, TimeSpan duration, bool success, string? errorCode = null)
    {
        // The tracking runs on the thread pool. The returned task completes once the items are
        // handed to the client, and the inner Track calls catch their own exceptions.
        await Task.Run(() =>
        {
            // The start time is reconstructed on the assumption that the call has just ended. For
            // example, a duration of 250 ms gives a start of now minus 250 ms.
            var startTime = DateTimeOffset.UtcNow.Subtract(duration);

            TrackDependency("HTTP", apiName, endpoint, startTime, duration, success);

            // Each API call produces two items: the HTTP dependency above and this "API.Call"
            // event.
            var properties = new Dictionary<string, string>
            {
                ["ApiName"] = apiName,
                ["Endpoint"] = endpoint,
                ["Success"] = success.ToString(),
                ["DurationMs"] = duration.TotalMilliseconds.ToString("F2")
            };

            // The error code is recorded only for failed calls with a non-empty code; it is
            // ignored on success.
            if (!success && !string.IsNullOrEmpty(errorCode))
                properties["ErrorCode"] = errorCode;

            TrackEvent("API.Call", properties);

            _logger.LogInformation("[ApplicationInsightsProvider::TrackApiCallAsync] " +
                "API call tracked - {ApiName}: {Success} in {Duration}ms",
                apiName, success, duration.TotalMilliseconds);
        });
    }

    public async Task TrackApplicationStartupAsync(TimeSpan startupDuration)
    {
        await Task.Run(() =>
        {
            var properties = new Dictionary<string, string>
            {
                ["StartupDurationMs"] = startupDuration.TotalMilliseconds.ToString("F2"),
                ["ProcessId"] = Environment.ProcessId.ToString()
            };

            // Startup is recorded twice: as an event with the process id, and as a metric in the
            // "Performance" category.
            TrackEvent("Application.Startup", properties);

            TrackMetric("Application.StartupDuration", startupDuration.TotalMilliseconds,
                new Dictionary<string, string> { ["Category"] = "Performance" });

            _logger.LogInformation("[ApplicationInsightsProvider::TrackApplicationStartupAsync] " +
                "Application startup tracked - Duration: {Duration}ms",
                startupDuration.TotalMilliseconds);
        });
    }

    public void TrackDependency(string dependencyTypeName, string dependencyName, string data,
        DateTimeOffset startTime, TimeSpan duration, bool success)
    {
        try
        {
            var properties = new Dictionary<string, string>();

            AddCommonProperties(properties);

            _telemetryClient?.TrackDependency(dependencyTypeName, dependencyName, data,
                startTime, duration, success);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackDependency] " +
                "Tracked dependency: {DependencyName} - Success: {Success}, Duration: {Duration}ms",
                dependencyName, success, duration.TotalMilliseconds);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackDependency] " +
                "Error tracking dependency: {DependencyName}", dependencyName);
        }
    }

    public void TrackEvent(string eventName, IDictionary<string, string>? properties = null,
        IDictionary<string, double>? metrics = null)
    {
        try
        {
            // Copying into a new dictionary keeps AddCommonProperties from modifying the caller's
            // dictionary. A null argument starts from an empty one.
            var enhancedProperties = new Dictionary<string, string>(properties ??
                new Dictionary<string, string>());

            // Only keys the caller did not supply are filled, so caller values win over the common
            // ones.
            AddCommonProperties(enhancedProperties);

            _telemetryClient?.TrackEvent(eventName, enhancedProperties, metrics);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackEvent] " +
                "Tracked event: {EventName}", eventName);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackEvent] " +
                "Error tracking event: {EventName}", eventName);
        }
    }

    public void TrackException(Exception exception, IDictionary<string, string>? properties = null,
        IDictionary<string, double>? metrics = null)
    {
        try
        {
            var enhancedProperties = new Dictionary<string, string>(properties ??
                new Dictionary<string, string>());

            AddCommonProperties(enhancedProperties);

            // These keys are assigned after the common properties, so they overwrite any caller
            // value with the same name.
            enhancedProperties["ExceptionType"] = exception.GetType().Name;
            enhancedProperties["StackTrace"] = exception.StackTrace ?? "No stack trace available";

            // Only the immediate inner exception is described; deeper levels are not walked.
            if (exception.InnerException != null)
            {
                enhancedProperties["InnerExceptionType"] = exception.InnerException.GetType().Name;
                enhancedProperties["InnerExceptionMessage"] = exception.InnerException.Message;
            }

            _telemetryClient?.TrackException(exception, enhancedProperties, metrics);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackException] " +
                "Tracked exception: {ExceptionType} - {Message}",
                exception.GetType().Name, exception.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackException] " +
                "Error tracking exception: {OriginalException}", exception.Message);
        }
    }

    public async Task TrackFeatureUsageAsync(string featureName, IDictionary<string, string>? context = null)
    {
        await Task.Run(() =>
        {
            // Setting Timestamp here means AddCommonProperties keeps this value rather than adding
            // its own.
            var properties = new Dictionary<string, string>
            {
                ["FeatureName"] = featureName,
                ["Timestamp"] = DateTimeOffset.UtcNow.ToString("O")
            };

            // Context keys are prefixed so they cannot collide with common keys. For example,
            // "Screen"="Home" becomes "Context.Screen"="Home".
            if (context != null)
                foreach (var kvp in context)
                    properties[$"Context.{kvp.Key}"] = kvp.Value;

            TrackEvent("Feature.Usage", properties);

            _logger.LogInformation("[ApplicationInsightsProvider::TrackFeatureUsageAsync] " +
                "Feature usage tracked: {FeatureName}", featureName);
        });
    }

    public void TrackMetric(string name, double value, IDictionary<string, string>? properties = null)
    {
        try
        {
            var enhancedProperties = new Dictionary<string, string>(properties ??
                new Dictionary<string, string>());

            AddCommonProperties(enhancedProperties);

            _telemetryClient?.TrackMetric(name, value, enhancedProperties);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackMetric] " +
                "Tracked metric: {MetricName} = {Value}", name, value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackMetric] " +
                "Error tracking metric: {MetricName}", name);
        }
    }

    public void TrackPageView(string name, TimeSpan? duration = null, 
        IDictionary<string, string>? properties = null,
        IDictionary<string, double>? metrics = null)
    {
        try
        {
            // A missing duration is sent as zero.
            var pageView = new PageViewTelemetry
            {
                Name = name,
                Duration = duration ?? TimeSpan.Zero
            };

            // The order is the reverse of the other Track methods: common values go in first, then
            // caller properties overwrite them, so a caller's Version or Timestamp replaces the
            // common one.
            AddCommonProperties(pageView.Properties);
            if (properties != null)
                foreach (var kvp in properties)
                    pageView.Properties[kvp.Key] = kvp.Value;

            if (metrics != null)
                foreach (var kvp in metrics)
                    pageView.Metrics[kvp.Key] = kvp.Value;

            _telemetryClient?.TrackPageView(pageView);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackPageView] " +
                "Tracked page view: {PageName}", name);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackPageView] " +
                "Error tracking page view: {PageName}", name);
        }
    }

    public async Task TrackPerformanceMetricAsync(string metricName, double value, string? category = null)
    {
        await Task.Run(() =>
        {
            var properties = new Dictionary<string, string>();
            // Category is attached only when non-empty. "General" appears only in the log line and
            // is not sent.
            if (!string.IsNullOrEmpty(category))
                properties["Category"] = category;

            TrackMetric(metricName, value, properties);

            _logger.LogInformation("[ApplicationInsightsProvider::TrackPerformanceMetricAsync] " +
                "Performance metric tracked: {MetricName} = {Value} (Category: {Category})",
                metricName, value, category ?? "General");
        });
    }

    public void TrackRequest(string name, DateTimeOffset startTime, TimeSpan duration, string responseCode, bool success)
    {
        try
        {
            var properties = new Dictionary<string, string>();

            AddCommonProperties(properties);

            _telemetryClient?.TrackRequest(name, startTime, duration, responseCode, success);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackRequest] " +
                "Tracked request: {RequestName} - Success: {Success}, Duration: {Duration}ms",
                name, success, duration.TotalMilliseconds);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackRequest] " +
                "Error tracking request: {RequestName}", name);
        }
    }

    public void TrackTrace(string message, SeverityLevel severityLevel = SeverityLevel.Information, IDictionary<string, string>? properties = null)
    {
        try
        {
            var enhancedProperties = new Dictionary<string, string>(properties ??
                new Dictionary<string, string>());

            AddCommonProperties(enhancedProperties);

            _telemetryClient?.TrackTrace(message, severityLevel, enhancedProperties);

            _logger.LogDebug("[ApplicationInsightsProvider::TrackMetric] " +
                "Tracked trace: {Message} - Level: {SeverityLevel}", message, severityLevel);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsightsProvider::TrackMetric] " +
                "Error tracking trace: {Message}", message);
        }
    }

    public async Task TrackUserAuthenticationAsync(string method, bool success, string? errorMessage = null)
    {
        await Task.Run(() =>
        {
            var properties = new Dictionary<string, string>
            {
                ["AuthMethod"] = method,
                ["Success"] = success.ToString()
            };

            if (!success && !string.IsNullOrEmpty(errorMessage))
                properties["ErrorMessage"] = errorMessage;

            TrackEvent("User.Authentication", properties);

            _logger.LogInformation("[ApplicationInsightsProvider::TrackUserAuthenticationAsync] " +
                "User authentication tracked - Method: {Method}, Success: {Success}",
                method, success);
        });
    }

    public void RefreshDynamicProperties()
    {
        // Reapplies the stored context to the client's global properties and User.Id, for example
        // after they have been changed elsewhere. Does nothing after disposal.
        if (_disposed || _currentContext == null) return;

        UpdateTelemetryContext(_currentContext);
    }

    private void OnTelemetryContextUpdate(TelemetryContextUpdateEventArgs eventArgs)
    {
        if (_disposed) return;

        try
        {
            // The old context is captured before it is replaced so PreviousState can report its
            // IsSessionReady. "Unknown" is used only when no context was stored.
            var previousContext = _currentContext;

            // Stored before TrackEvent runs, so the event's common properties already reflect the
            // new context.
            _currentContext = eventArgs;

            UpdateTelemetryContext(eventArgs);

            var context = new Dictionary<string, string>
            {
                ["ContextChangeType"] = "SessionUpdate",
                ["PreviousState"] = previousContext?.IsSessionReady.ToString() ?? "Unknown",
                ["NewState"] = eventArgs.IsSessionReady.ToString()
            };

            // The new context's keys are added again with a "New." prefix, for example "UserId"
            // becomes "New.UserId". The unprefixed copies come from AddCommonProperties.
            foreach (var kvp in eventArgs.ToDictionary())
                context[$"New.{kvp.Key}"] = kvp.Value;

            TrackEvent("Telemetry.ContextUpdated", context);

            _logger.LogInformation("[ApplicationInsights::OnTelemetryContextUpdate] " +
                "Telemetry context updated - User: {User}, Org: {Org}, Ready: {Ready}",
                eventArgs.UserFullName ?? "Not Authenticated",
                eventArgs.OrganizationName ?? "Not Connected",
                eventArgs.IsSessionReady);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsights::OnTelemetryContextUpdate] " +
                "Error handling telemetry context update");
        }
    }

    private void SetStaticProperties()
    {
        if (_telemetryClient is null) return;

        // The fallback here is "Unknown", whereas AddCommonProperties uses "Not defined" for the
        // same keys on individual items.
        _telemetryClient.Context.GlobalProperties["MachineId"] = _machineId ?? "Unknown";
        _telemetryClient.Context.GlobalProperties["Version"] = _version ?? "Unknown";
        _telemetryClient.Context.GlobalProperties["Environment"] = _environment ?? "Unknown";

        // Receives _version as is, which GetApplicationVersion normally returns as "Unknown"
        // rather than null.
        _telemetryClient.Context.Component.Version = _version;
    }

    private void InitializeDefaultContext()
    {
        _currentContext = new TelemetryContextUpdateEventArgs
        {
            UserId = null,
            UserFullName = null,
            OrganizationId = null,
            OrganizationName = null,
            OrganizationCode = null,
            IsAuthenticated = false,
            IsConnected = false,
            ClinicalSystem = null
        };

        UpdateTelemetryContext(_currentContext);
    }

    /// <summary>
    /// Adds only keys that are missing, so values already set by the caller or by the calling
    /// method take precedence. Timestamp uses the ISO 8601 round-trip format in UTC.
    /// </summary>
    private void AddCommonProperties(IDictionary<string, string> properties)
    {
        if (!properties.ContainsKey("MachineId"))
            properties["MachineId"] = _machineId ?? "Not defined";

        if (!properties.ContainsKey("Version"))
            properties["Version"] = _version ?? "Not defined";

        if (!properties.ContainsKey("Environment"))
            properties["Environment"] = _environment ?? "Not defined";

        if (!properties.ContainsKey("Timestamp"))
            properties["Timestamp"] = DateTimeOffset.UtcNow.ToString("O");

        // Context keys are added last and also only if absent, so a caller property with the same
        // name hides the context value.
        if (_currentContext is not null)
        {
            var context = _currentContext.ToDictionary();

            foreach (var kvp in context)
                if (!properties.ContainsKey(kvp.Key))
                    properties[kvp.Key] = kvp.Value;
        }
    }

    private static string? GetMachineId()
    {
        // If the helper throws, the machine's network name is used instead.
        try { return Helpers.GetMachineId(); } catch (Exception) { return Environment.MachineName ?? "Unknown"; }
    }

    private static string? GetEnvironment()
    {
        // Falling back to "Debug" also turns sending off, through the "Release" check in the
        // constructor.
        try { return Helpers.GetBuildEnvironment(); } catch (Exception) { return "Debug"; }
    }

    /// <summary>
    /// The connection string comes from the ApplicationInsights.ConnectionString setting.
    /// </summary>
    public static string? GetInstrumentationKey() =>
        System.Configuration.ConfigurationManager.AppSettings["ApplicationInsights.ConnectionString"];

    private void UpdateTelemetryContext(TelemetryContextUpdateEventArgs context)
    {
        if (_telemetryClient is null || context is null) return;

        try
        {
            // The user id is the person's full name, or "Not Authenticated" when none is set.
            _telemetryClient.Context.User.Id = context.UserFullName ?? "Not Authenticated";

            var contextDict = context.ToDictionary();
            // Each key is overwritten in the global properties. Keys that were set by an earlier
            // context but are absent from this one keep their old values.
            foreach (var kvp in contextDict)
                _telemetryClient.Context.GlobalProperties[kvp.Key] = kvp.Value;

            _logger.LogDebug("[ApplicationInsights::UpdateTelemetryContext] Context properties updated");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ApplicationInsights::UpdateTelemetryContext] Error updating telemetry context");
        }
    }

    private static string? GetApplicationVersion()
    {
        try { return Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "Unknown"; }
        catch (Exception) { return "Unknown"; }
    }

    protected virtual void Dispose(bool disposing)
    {
        // Work happens only on an explicit Dispose, and only once.
        if (!_disposed && disposing)
        {
            try
            {
                // Unsubscribe from events
                _eventService?.Unsubscribe<TelemetryContextUpdateEventArgs>(OnTelemetryContextUpdate);

                // Final flush and disposal
                Flush();
                // The client is flushed a second time directly, after the guarded Flush above.
                _telemetryClient?.Flush();
                _traceProvider?.Dispose();
                // Flush on the default channel does not wait for transmission. This blocks the
                // calling thread for two seconds so queued items can be sent before the
                // configuration is disposed.
                Task.Delay(2000).Wait();
                _telemetryClient?.TelemetryConfiguration.Dispose();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "[ApplicationInsights::Dispose] Error disposing ApplicationInsightsProvider");
            }
            finally
            {
                // Marked disposed even if a step above threw, so the handler stops and a repeated
                // Dispose does nothing.
                _disposed = true;
            }
        }
    }
}
