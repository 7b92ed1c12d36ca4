namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// How long the page waits for the answer to each message type, and how much of that the host may
/// spend on the work before it must ack Timeout instead.
/// </summary>
internal static class HostAnswerBudget
{
    internal const int DefaultDeadlineMs = 15_000;
    internal const int ContextResolveDeadlineMs = 8_000;
    internal const int EhrDeadlineMs = 30_000;
    // Left over for building and posting the ack after the work.
    internal const int AckMarginMs = 1_000;

    internal static int DeadlineMsFor(string? messageType)
    {
        if (messageType == "context:resolve") return ContextResolveDeadlineMs;
        if (messageType?.StartsWith("ehr.", StringComparison.Ordinal) == true) return EhrDeadlineMs;
        return DefaultDeadlineMs;
    }

    /// <summary>Only context resolution and clinical-system calls do bounded work.</summary>
    internal static bool TryGetWorkBudgetMs(string? messageType, out int workBudgetMs)
    {
        if (messageType == "context:resolve" || messageType?.StartsWith("ehr.", StringComparison.Ordinal) == true)
        {
            workBudgetMs = DeadlineMsFor(messageType) - AckMarginMs;
            return true;
        }
        workBudgetMs = 0;
        return false;
    }
}
