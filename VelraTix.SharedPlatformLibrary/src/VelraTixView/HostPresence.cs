namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal readonly record struct HostPresenceInputs(
    bool ClinicalSystemRunning,
    bool HasClinician,
    bool HasPatient,
    bool WorkstationLocked,
    TimeSpan SinceLastInput,
    bool ClinicianAbsentAnswer,
    bool LookupFailed,
    bool PatientReadQuiet);

// The host is present when the clinical system is running, a clinician is
// signed in, the workstation is not locked and someone has touched it recently.
// A locked screen or a long idle means the host is away.
internal readonly record struct HostPresence(string State, string Reason)
{
    /// <summary>
    /// Five minutes without input counts as idle. The test is inclusive, so exactly 5:00 is idle.
    /// </summary>
    internal static readonly TimeSpan IdleAfter = TimeSpan.FromMinutes(5);

    internal bool BlankMeansAbsent => State == "gone";

    internal static HostPresence Resolve(HostPresenceInputs inputs)
    {
        // Order matters. Not running beats locked, and locked beats idle, so a locked screen never
        // reads as signed out.
        if (!inputs.ClinicalSystemRunning)
        {
            return new HostPresence("gone", "no-clinical-system");
        }

        if (inputs.WorkstationLocked)
        {
            return new HostPresence("locked", "workstation-locked");
        }

        var idle = inputs.SinceLastInput >= IdleAfter;

        // With no clinician, idle reads as locked before a signed-out answer is believed. A stale
        // screen left for 6 minutes gives locked/idle, not gone/signed-out.
        if (!inputs.HasClinician)
        {
            if (idle)
            {
                return new HostPresence("locked", "idle");
            }

            if (inputs.ClinicianAbsentAnswer)
            {
                return new HostPresence("gone", "signed-out");
            }

            // No clinician and no signed-out answer yet: still reading, or could-not-read once a
            // lookup failed.
            return new HostPresence("quiet", inputs.LookupFailed ? "could-not-read" : "reading");
        }

        // A patient read that has not finished says so rather than
        // presenting an empty record.
        if (inputs.PatientReadQuiet)
        {
            return idle
                ? new HostPresence("locked", "idle")
                : new HostPresence("quiet", "could-not-read");
        }

        // Present needs a clinician and a finished patient read. HasPatient only picks the reason.
        return new HostPresence("present", inputs.HasPatient ? "record-open" : "no-record-open");
    }
}
