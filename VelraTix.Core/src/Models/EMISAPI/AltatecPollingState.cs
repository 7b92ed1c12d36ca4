/*
 * Decides when login (every five minutes) and patient changes (every five seconds) are due, each
 * by its own stopwatch that callers restart after polling.
 */
namespace VelraTix.Core.Models.EMISAPI;

/// <summary>
/// Tracks timing state for ALTATEC polling (login and patient changes).
/// </summary>
public class AltatecPollingState
{
    private const int LOGIN_POLL_INTERVAL_MS = 300000; // 5 minutes
    private const int PATIENT_POLL_INTERVAL_MS = 5000; // 5 seconds

    private readonly System.Diagnostics.Stopwatch _loginStopWatch = new();
    private readonly System.Diagnostics.Stopwatch _patientStopWatch = new();

    public void RestartLoginTimer() => _loginStopWatch.Restart();

    public void RestartPatientTimer() => _patientStopWatch.Restart();

    public void StopAllTimers()
    {
        _loginStopWatch.Stop();
        _patientStopWatch.Stop();
    }

    /// <summary>
    /// Strictly greater-than: a timer never restarted reads zero and stays false; StopAllTimers
    /// freezes the elapsed value rather than clearing it.
    /// </summary>
    public bool ShouldPollLogin() => _loginStopWatch.ElapsedMilliseconds > LOGIN_POLL_INTERVAL_MS;

    public bool ShouldPollPatient() => _patientStopWatch.ElapsedMilliseconds > PATIENT_POLL_INTERVAL_MS;
}
