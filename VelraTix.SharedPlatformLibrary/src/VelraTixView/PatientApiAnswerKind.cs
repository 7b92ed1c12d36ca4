namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>What the clinical system's API said about the open record.</summary>
internal enum PatientApiAnswerKind
{
    /// <summary>Not asked yet.</summary>
    NotAsked,
    /// <summary>Asked, but no usable answer (busy, failed, timed out).</summary>
    Quiet,
    /// <summary>No record is open.</summary>
    NoPatient,
    /// <summary>A patient is open, known by its ALTATEC database id.</summary>
    Patient,
    /// <summary>A record is open, known by its names.</summary>
    OpenRecord,
}
