using VelraTix.Core.Models;
using VelraTix.Core.Models.Ehr;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Core.EventArguments;

/// <summary>
/// Raised after a patient record has been read from the clinical system.
/// </summary>
public sealed class ClinicalRecordLoadedEventArgs : EventArgs
{
    /// <summary>
    /// Convenience overload for sources that give no exact event list, so ExactEvents stays null.
    /// </summary>
    public ClinicalRecordLoadedEventArgs(Patient patient, PatientLoadTrace load)
        : this(patient, load, null)
    {
    }

    /// <summary>
    /// The exact event list may be null; subscribers must treat null as "no exact evidence", not as
    /// an empty record.
    /// </summary>
    public ClinicalRecordLoadedEventArgs(
        Patient patient,
        PatientLoadTrace load,
        IReadOnlyList<EhrClinicalEvent>? exactEvents)
    {
        Patient = patient;
        Load = load;
        ExactEvents = exactEvents;
    }

    /// <summary>
    /// The patient as read from the clinical system in this completed load.
    /// </summary>
    public Patient Patient { get; }

    /// <summary>
    /// Trace of the load that produced this patient record.
    /// </summary>
    public PatientLoadTrace Load { get; }

    /// <summary>
    /// Exact normalized records from the same completed read. Null when the source adapter
    /// could not provide exact event evidence.
    /// </summary>
    public IReadOnlyList<EhrClinicalEvent>? ExactEvents { get; }
}
