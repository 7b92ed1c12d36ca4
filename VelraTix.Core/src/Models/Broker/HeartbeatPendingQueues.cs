/*
 * Decides whether pending queues from a heartbeat response are passed on, and hands them to two
 * callbacks.
 */
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models.Broker;

public static class HeartbeatPendingQueues
{
    public const string SettingKey = "Broker.HeartbeatIncludePending";

    /// <summary>
    /// True only with full context and a setting that parses as true, ignoring case; null or "yes"
    /// give false.
    /// </summary>
    public static bool ShouldInclude(string? setting, bool hasFullContext)
        => hasFullContext &&
           bool.TryParse(setting, out var result) && result;

    public static async Task DeliverAsync(
        HeartbeatResponse? response,
        bool includePending,
        bool hasFullContext,
        ClinicalSystem clinicalSystem,
        Func<PendingFileBacksResponse?, Task> filebacks,
        Func<PendingMessagesResponse?, Task> messages)
    {
        if (response?.IsSuccess != true) return;
        // File-backs go only to SystmOne with full context; messages always go after a successful
        // response, as null unless both flags hold.
        if (hasFullContext &&
            clinicalSystem == ClinicalSystem.SystmOne)
        {
            await filebacks(includePending
                ? response.PendingFilebacks
                : null);
        }
        await messages(includePending && hasFullContext
            ? response.PendingMessages
            : null);
    }
}
