using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace VelraTix.Providers.Interfaces
{
    /// <summary>
    /// Implementations hold a telemetry client and an event subscription, so disposal is expected
    /// to flush data and detach from events.
    /// </summary>
    public interface IApplicationInsightsProvider : IDisposable
    {
        /// <summary>
        /// Tracks an exception with optional custom properties
        /// </summary>
        void TrackException(Exception exception, IDictionary<string, string>? properties = null, IDictionary<string, double>? metrics = null);

        /// <summary>
        /// Tracks a dependency call (database, HTTP, etc.)
        /// </summary>
        void TrackDependency(string dependencyTypeName, string dependencyName, string data,
            DateTimeOffset startTime, TimeSpan duration, bool success);

        /// <summary>
        /// Tracks an API call
        /// </summary>
        Task TrackApiCallAsync(string apiName, string endpoint, TimeSpan duration, bool success, string? errorCode = null);

        /// <summary>
        /// Tracks application startup
        /// </summary>
        Task TrackApplicationStartupAsync(TimeSpan startupDuration);

        /// <summary>
        /// Tracks feature usage
        /// </summary>
        Task TrackFeatureUsageAsync(string featureName, IDictionary<string, string>? context = null);

        /// <summary>
        /// Tracks user authentication events
        /// </summary>
        Task TrackUserAuthenticationAsync(string method, bool success, string? errorMessage = null);

        /// <summary>
        /// Tracks performance metrics
        /// </summary>
        Task TrackPerformanceMetricAsync(string metricName, double value, string? category = null);

        /// <summary>
        /// Tracks custom business events
        /// </summary>
        void TrackEvent(string eventName, IDictionary<string, string>? properties = null, IDictionary<string, double>? metrics = null);

        /// <summary>
        /// Tracks a custom metric
        /// </summary>
        void TrackMetric(string name, double value, IDictionary<string, string>? properties = null);

        /// <summary>
        /// Tracks a page view with timing information
        /// </summary>
        void TrackPageView(string name, TimeSpan? duration = null,
            IDictionary<string, string>? properties = null,
            IDictionary<string, double>? metrics = null);

        /// <summary>
        /// Tracks a custom request with response code and duration
        /// </summary>
        void TrackRequest(string name, DateTimeOffset startTime, TimeSpan duration, string responseCode, bool success);

        /// <summary>
        /// Tracks a custom trace message with severity level
        /// </summary>
        /// <param name="message">The trace message to log</param>
        /// <param name="severityLevel">The severity level of the message</param>
        /// <param name="properties">Optional custom properties to include with the trace</param>
        void TrackTrace(string message, SeverityLevel severityLevel = SeverityLevel.Information, IDictionary<string, string>? properties = null);

        /// <summary>
        /// Forces immediate flush of telemetry data
        /// </summary>
        void Flush();

        /// <summary>
        /// Forces update of dynamic properties (organization, user info, etc.)
        /// Call this when dynamic context changes
        /// </summary>
        void RefreshDynamicProperties();
    }
}
