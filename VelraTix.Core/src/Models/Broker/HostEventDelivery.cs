using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Broker
{
    /// <summary>
    /// Represents the structured outcome of publishing a named event to a host.
    /// </summary>
    public enum HostEventDelivery
    {
        /// <summary>
        /// Unreachable and Unsupported are kept apart from Rejected, so the reason a publish failed
        /// stays known.
        /// </summary>
        Accepted,
        Rejected,
        Unreachable,
        Unsupported
    }
}
