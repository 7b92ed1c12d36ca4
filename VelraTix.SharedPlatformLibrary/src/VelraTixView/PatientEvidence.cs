using VelraTix.SharedPlatformLibrary.PatientIdentity;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The clues each source gives about the patient in the frame, in words for the page. A null clue
/// means that source said nothing.
/// </summary>
internal static class PatientEvidence
{
    /// <summary>The API's answer, compared with the frame patient.</summary>
    internal static string? ApiClue(PatientApiAnswer answer, PatientNames? context, int? institutionId)
    {
        switch (answer?.Kind)
        {
            case null:
            case PatientApiAnswerKind.NotAsked:
                return null;
            case PatientApiAnswerKind.Quiet:
                return "quiet";
            case PatientApiAnswerKind.NoPatient:
                return "no-patient";
            case PatientApiAnswerKind.Patient:
                // ALTATEC answers with a database id: it names the frame patient when it is the id on screen.
                if (answer.AltatecDbId is not { } dbId || institutionId is not { } onScreen) return "patient";
                return dbId == onScreen ? "same-patient" : "other-patient";
            default:
                if (answer.Names is null || context is null) return "patient";
                return PatientNameMatch.NamesAnotherPatient(context, answer.Names) ? "other-patient" : "same-patient";
        }
    }

    /// <summary>The banner reading, compared with the frame patient.</summary>
    internal static string? BannerClue(bool? present, PatientNames? banner, PatientNames? context)
    {
        if (present is null) return null;
        if (present == false) return "no-patient";
        if (banner is null || context is null) return "patient";
        return PatientNameMatch.NamesAnotherPatient(context, banner) ? "other-patient" : "same-patient";
    }

    /// <summary>Whether the two clues tell the same story about the frame.</summary>
    internal static string? Agreement(bool frameHasPatient, string? api, string? banner)
    {
        var a = Verdict(api, frameHasPatient);
        var b = Verdict(banner, frameHasPatient);
        if (a is null && b is null) return null;
        if (a is null || b is null) return "one-source";
        return a == b ? "agree" : "disagree";
    }

    // "quiet" is no verdict; a bare "patient" means the frame's patient when the frame holds one.
    private static string? Verdict(string? clue, bool frameHasPatient) => clue switch
    {
        "same-patient" => "frame",
        "patient" => frameHasPatient ? "frame" : "other",
        "other-patient" => "other",
        "no-patient" => "none",
        _ => null,
    };
}
