using VelraTix.Core.Models;

namespace VelraTix.Core.Events
{
    /// <summary>An analytics event published through IEventService for the main window to send.</summary>
    public class AmplitudeEventMessage
    {
        public AmplitudeItem AmplitudeItem { get; set; }
    }

    /// <summary>A Rollbar report published through IEventService for the main window to send.</summary>
    public class RollbarEventMessage
    {
        public RollbarLevel Level { get; set; }
        public string Class { get; set; }
        public string Method { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
