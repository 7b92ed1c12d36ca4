using VelraTix.SharedPlatformLibrary.PatientIdentity;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// One answer to "whose record is open", as the host sent it.
internal sealed record PatientApiAnswer(
    PatientApiAnswerKind Kind,
    int? AltatecDbId = null,
    PatientNames? Names = null)
{
    /// <summary>
    /// Shared instances for kinds that carry no id or names. Record equality still matches a fresh
    /// instance with the same values.
    /// </summary>
    internal static readonly PatientApiAnswer NotAsked = new(PatientApiAnswerKind.NotAsked);
    internal static readonly PatientApiAnswer Quiet = new(PatientApiAnswerKind.Quiet);
    internal static readonly PatientApiAnswer NoPatient = new(PatientApiAnswerKind.NoPatient);
}
