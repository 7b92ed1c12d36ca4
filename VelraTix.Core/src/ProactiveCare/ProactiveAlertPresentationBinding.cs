/*
 * Holds the patient, analysis, clinician, organisation and flow settings for one proactive alert
 * as a snapshot taken at construction. The patient, user, organisation and SNOMED code list are
 * copied, so later edits to the caller's objects do not change this binding, while the analysis is
 * kept by reference. After construction, values are only read through get-only properties.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Immutable clinical payload that must remain reachable exactly as long as the managed
/// analysis graph. The lease is therefore stored separately in an attached-value table.
/// </summary>
public sealed class ProactiveAlertPresentationBinding
{
    public ProactiveAlertPresentationBinding(
        Patient patient,
        RisingRiskConfirmationResponse analysis,
        User user,
        ClinicalSystemOrganisation organization,
        string flowId,
        string authToken = "",
        bool quickFillEnabled = false,
        bool whatsappEnabled = false,
        IReadOnlyList<(string Code, string? TermId, bool IsFsn)>? existingSnomedCodes = null)
    {
        // Only these four arguments are null-checked; flowId and authToken are stored as given.
        ArgumentNullException.ThrowIfNull(patient);
        ArgumentNullException.ThrowIfNull(analysis);
        ArgumentNullException.ThrowIfNull(user);
        ArgumentNullException.ThrowIfNull(organization);

        Patient = patient.DeepClone();
        Analysis = analysis;
        User = CloneUser(user);
        Organization = CloneOrganization(organization);
        FlowId = flowId;
        AuthToken = authToken;
        QuickFillEnabled = quickFillEnabled;
        WhatsappEnabled = whatsappEnabled;
        // ToArray copies the caller's list, and a null list becomes an empty array, so
        // ExistingSnomedCodes is never null.
        ExistingSnomedCodes = existingSnomedCodes?.ToArray()
            ?? Array.Empty<(string Code, string? TermId, bool IsFsn)>();
    }

    public Patient Patient { get; }

    public RisingRiskConfirmationResponse Analysis { get; }

    public User User { get; }

    public ClinicalSystemOrganisation Organization { get; }

    public string FlowId { get; }

    public string AuthToken { get; }

    public bool QuickFillEnabled { get; }

    public bool WhatsappEnabled { get; }

    public IReadOnlyList<(string Code, string? TermId, bool IsFsn)> ExistingSnomedCodes { get; }

    /// <summary>
    /// Copies the seven listed fields into a new User; any other User member keeps its default
    /// value in the copy.
    /// </summary>
    private static User CloneUser(User source) => new()
    {
        Identifier = source.Identifier,
        Email = source.Email,
        Title = source.Title,
        FirstName = source.FirstName,
        LastName = source.LastName,
        JobRole = source.JobRole,
        GeneratedEmail = source.GeneratedEmail
    };

    /// <summary>
    /// Copies the six listed fields into a new organisation, in the same way as CloneUser.
    /// </summary>
    private static ClinicalSystemOrganisation CloneOrganization(ClinicalSystemOrganisation source) => new()
    {
        Code = source.Code,
        Name = source.Name,
        NorriFen = source.NorriFen,
        PlaceName = source.PlaceName,
        PcnName = source.PcnName,
        IcbName = source.IcbName
    };
}
