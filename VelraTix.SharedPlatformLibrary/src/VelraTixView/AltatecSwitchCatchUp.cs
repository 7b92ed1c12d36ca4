/*
 * Decides on each poll tick whether to fetch the open record, wait, or stop because the open id is
 * already on screen. Next is called per tick and FetchFinished after each fetch; a new open id
 * resets failures and waiting, and matching ids clear all state. Each failure lengthens both the
 * tick gap before the next fetch and the fetch deadline.
 */
namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal sealed class AltatecSwitchCatchUp
{
    internal static readonly TimeSpan FirstFetchDeadline = TimeSpan.FromSeconds(15);

    internal static readonly TimeSpan MaxFetchDeadline = TimeSpan.FromSeconds(120);

    internal const int MaxRetryGapTicks = 10;

    private int? _pendingDbId;
    private int _failures;
    private int _ticksToWait;

    internal int Failures => _failures;

    internal bool IsFirstAttempt => _failures == 0;

    /// <summary>
    /// Doubles per failure for up to three failures and caps at 120 s: 15, 30, 60, 120 s for 0 to 3
    /// failures, and 120 s beyond.
    /// </summary>
    internal TimeSpan FetchDeadline => TimeSpan.FromTicks(
        Math.Min(FirstFetchDeadline.Ticks << Math.Min(_failures, 3), MaxFetchDeadline.Ticks));

    internal AltatecPollStep Next(int openDbId, int? onScreenDbId)
    {
        if (openDbId == onScreenDbId)
        {
            Clear();
            return AltatecPollStep.OnScreen;
        }

        if (openDbId != _pendingDbId)
        {
            _pendingDbId = openDbId;
            _failures = 0;
            _ticksToWait = 0;
        }

        if (_ticksToWait > 0)
        {
            _ticksToWait--;
            return AltatecPollStep.WaitToRetry;
        }

        return AltatecPollStep.Fetch;
    }

    internal int FetchFinished(int openDbId, int? onScreenDbId)
    {
        if (openDbId == onScreenDbId)
        {
            Clear();
            return 0;
        }

        _failures++;
        // First failure: RetryGapTicks(1) is 1, so no wait ticks and the return is 1; third
        // failure: gap 4, so three WaitToRetry ticks before the next Fetch.
        _ticksToWait = RetryGapTicks(_failures) - 1;
        return _ticksToWait + 1;
    }

    /// <summary>
    /// Failures 1 to 4 give 1, 2, 4, 8 ticks; from the fifth, 16 is capped to 10; zero failures
    /// also give 1.
    /// </summary>
    internal static int RetryGapTicks(int failures) => Math.Min(1 << Math.Clamp(failures - 1, 0, 4), MaxRetryGapTicks);

    internal void Clear()
    {
        _pendingDbId = null;
        _failures = 0;
        _ticksToWait = 0;
    }

    internal static bool IsNoOpenPatient(string? errorMessage)
    {
        // Null counts as empty text, which matches neither phrase; both phrases match
        // case-insensitively anywhere in the message.
        var text = errorMessage ?? string.Empty;
        return text.Contains("no patient is currently selected", StringComparison.OrdinalIgnoreCase)
               || text.Contains("no patient selected", StringComparison.OrdinalIgnoreCase);
    }

    internal static bool CountsAsClose(string? errorMessage, bool bannerSaysNoPatient) =>
        IsNoOpenPatient(errorMessage) || bannerSaysNoPatient;

    internal static bool NothingToClose(bool clearPending, bool patientOnScreen) =>
        clearPending || !patientOnScreen;
}
