/*
 * Holds five durations as an immutable record; Default sets the first attempt to 20 s, the retry
 * to 60 s, the throttle window to 30 s, and slow-wait warning and demographics to 15 s each.
 */
namespace VelraTix.Services.Implementation;

internal sealed record S1RecordFetchTimings(
    TimeSpan FirstAttemptLimit,
    TimeSpan RetryAttemptLimit,
    TimeSpan ThrottleWindow,
    TimeSpan SlowWaitWarning,
    TimeSpan DemographicsLimit)
{
    public static S1RecordFetchTimings Default { get; } = new(
        FirstAttemptLimit: TimeSpan.FromSeconds(20),
        RetryAttemptLimit: TimeSpan.FromSeconds(60),
        ThrottleWindow: TimeSpan.FromSeconds(30),
        SlowWaitWarning: TimeSpan.FromSeconds(15),
        DemographicsLimit: TimeSpan.FromSeconds(15));
}
