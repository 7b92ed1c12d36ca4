namespace VelraTix.ClinicalObserver.Internal.State;

/// <summary>
/// What one observation cycle read: a patient banner, a banner with no patient, or nothing
/// readable.
/// </summary>
internal enum CycleOutcomeKind
{
    Present,
    Absent,
    Blind
}
