namespace VelraTix.Core.Models.Broker;

/// <summary>
/// Outcome of a host event batch submission.
/// </summary>
public sealed class HostEventBatchResult
{
    /// <summary>
    /// Accepted defaults to zero when created through From without a count.
    /// </summary>
    public HostEventDelivery Delivery { get; init; }

    /// <summary>
    /// Number of events accepted in this run.
    /// </summary>
    public int Accepted { get; init; }

    /// <summary>
    /// Factory for results; callers pass accepted only when events were taken.
    /// </summary>
    public static HostEventBatchResult From(HostEventDelivery delivery, int accepted = 0) =>
        new() { Delivery = delivery, Accepted = accepted };
}
