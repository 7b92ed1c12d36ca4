namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// One line per change to the remote answer, with a patient held.
//
// The transition is logged, never the state held on every poll, and only a
// change to a quiet or no-patient answer.
internal static class SystmOnePollAnswerLog
{
    // Null when it says nothing, so the caller writes nothing.
    internal static string? LineFor(
        PatientApiAnswerKind previous, PatientApiAnswerKind next, bool patientHeld)
    {
        // Silence unless a patient is held, the kind really changed, and the new kind is Quiet or
        // NoPatient. Quiet to Patient writes nothing.
        var note = !patientHeld
            || previous == next
            || next is not (PatientApiAnswerKind.Quiet
                or PatientApiAnswerKind.NoPatient);

        return note ? null : $"[s1-poll] answer {Word(previous)} -> {Word(next)} while a patient is held";
    }

    /// <summary>
    /// Kinds outside these four print as unknown rather than throwing.
    /// </summary>
    private static string Word(PatientApiAnswerKind kind) => kind switch
    {
        PatientApiAnswerKind.NotAsked => "not-asked",
        PatientApiAnswerKind.Quiet => "quiet",
        PatientApiAnswerKind.NoPatient => "no-patient",
        PatientApiAnswerKind.Patient => "patient",
        _ => "unknown",
    };
}
