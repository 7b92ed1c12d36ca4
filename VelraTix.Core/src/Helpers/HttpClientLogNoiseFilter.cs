/*
 * Decides whether a Serilog event is low-level HttpClient handler chatter. That means the event is
 * below Warning and its SourceContext starts with "System.Net.Http.HttpClient." and ends with
 * ".ClientHandler".
 */
using Serilog.Events;

namespace VelraTix.Core.Helpers
{
    public static class HttpClientLogNoiseFilter
    {
        private const string Prefix = "System.Net.Http.HttpClient.";
        private const string Suffix = ".ClientHandler";

        public static bool IsNoise(LogEvent logEvent)
        {
            if (logEvent.Level >= LogEventLevel.Warning)
            {
                return false;
            }

            // An event with no SourceContext, or with a non-string one, is not noise. For example,
            // "System.Net.Http.HttpClient.Default.ClientHandler" at Information is noise.
            if (logEvent.Properties.TryGetValue("SourceContext", out var sourceContext)
                && sourceContext is ScalarValue scalar
                && scalar.Value is string context)
            {
                return IsClientHandlerContext(context);
            }

            return false;
        }

        public static bool IsClientHandlerContext(string? context)
        {
            return context != null
                && context.StartsWith(Prefix, StringComparison.Ordinal)
                && context.EndsWith(Suffix, StringComparison.Ordinal);
        }
    }
}
