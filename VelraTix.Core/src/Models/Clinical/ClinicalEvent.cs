using VelraTix.Core.Common;

namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents an observation, diagnosis, procedure, allergy event,
/// vaccination, pathology result, or radiology report stored in the
/// clinical system. Every clinical record that is not a medication
/// or referral is a ClinicalEvent.
///
/// The distinction between a diagnosis and an investigation result
/// or an allergy event is carried in the Code and Term fields and
/// will differ between clinical systems.
/// </summary>
public sealed class ClinicalEvent
{
    /// <summary>
    /// The clinical system's internal database ID for this event.
    /// </summary>
    public int DbId { get; init; }

    /// <summary>
    /// The clinical system's internal GUID for this event.
    /// </summary>
    public Guid? EventGuid { get; init; }

    /// <summary>
    /// Processing status of this event record.
    /// SystmOne StatusInformation enum: 0 = Active, 1 = Cancelled, 2 = EnteredInError, 3 = Revised.
    /// ALTATEC ISessionData/IConsultationItemWithStatus FileStatus flag (whole item): 0 = Reviewed, 2 = Pending, 3 = Cancelled.
    /// </summary>
    public int FileStatus { get; init; }

    /// <summary>
    /// Who recorded this event.
    /// </summary>
    public ClinicalIdentity? Author { get; init; }

    /// <summary>
    /// Who originally recorded this event.
    /// </summary>
    public ClinicalOriginalAuthor? OriginalAuthor { get; init; }

    /// <summary>
    /// Coded term for this event from the clinical system's terminology.
    /// Null if the event is not coded, for example a free text note.
    /// </summary>
    public ClinicalCode? Code { get; init; }

    /// <summary>
    /// The clinical system's internal term ID. Distinct from the Read or SNOMED
    /// code, this identifies the specific term entry within the local terminology.
    /// </summary>
    public ClinicalCode? TermId { get; init; }

    /// <summary>
    /// The text content of the event as typed by the clinician.
    /// </summary>
    public string Description { get; init; } = string.Empty;

    /// <summary>
    /// Additional descriptive text. ALTATEC stores per-level observation notes
    /// here; SystmOne may store consultation ValuePresenter text.
    /// </summary>
    public string? DescriptiveText { get; init; }

    /// <summary>
    /// The date and time this event occurred.
    /// </summary>
    public DateTime? Date { get; init; }

    /// <summary>
    /// Which date component is significant:
    /// ALTATEC: 1=Year, 2=Month, 3=Day (only meaningful for EVENT_PROBLEM_NEW).
    /// SystmOne: consultation DatePart enum: 1=YearOnly, 2=YearMonthOnly, 3=YearMonthDay.
    /// </summary>
    public int DatePart { get; init; }

    /// <summary>
    /// The policy identifier recorded against this event by the clinical system.
    /// </summary>
    public int PolicyId { get; init; }

    /// <summary>
    /// How this recording relates to the overarching problem, for example
    /// not episodic, start, update or end.
    /// </summary>
    public int Episodicity { get; init; }

    /// <summary>
    /// The event type code recorded by the clinical system, distinguishing
    /// problem start, update and end states.
    /// </summary>
    public int EventType { get; init; }

    /// <summary>
    /// Whether this event was flagged as abnormal. Used primarily for pathology
    /// results that may require a clinician review rather than being filed silently.
    /// </summary>
    public int Abnormal { get; init; }

    /// <summary>
    /// Problem details if this event is a problem heading on the problem list.
    /// </summary>
    public ClinicalProblem? Problem { get; init; }

    /// <summary>
    /// The clinical value recorded, such as a blood pressure reading or HbA1c value.
    /// </summary>
    public string? Value { get; init; }

    /// <summary>
    /// The units of the recorded value, for example mmol/mol or mmHg.
    /// </summary>
    public string? Units { get; init; }
}
