using System.Globalization;
using VelraTix.Core.Models;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Immutable snapshot of the patient and bound clinical context used by the
/// safety-net engine. The snapshot is cloned on the calling thread before work
/// starts so a record stream cannot mutate the model input mid-evaluation.
/// </summary>
public sealed class ProactiveAlertPatientSnapshot
{
    private ProactiveAlertPatientSnapshot(
        Patient patient,
        PatientIdentity identity,
        string? organizationId,
        string? clinicianId,
        string? organizationCode,
        string? organizationName,
        string? clinicianName,
        User? clinician,
        ClinicalSystemOrganisation? organization,
        string? authToken,
        bool quickFillEnabled,
        bool whatsappEnabled,
        IReadOnlyList<(string SnomedCode, string Term, bool IsProblem)>? existingSnomedCodes)
    {
        Patient = patient;
        Identity = identity;
        OrganizationId = organizationId;
        ClinicianId = clinicianId;
        OrganizationCode = organizationCode;
        OrganizationName = organizationName;
        // Falls back to the clinician id when no display name is given, so ClinicianName is null
        // only when both are null.
        ClinicianName = string.IsNullOrWhiteSpace(clinicianName) ? clinicianId : clinicianName;
        Clinician = CloneUser(clinician, clinicianId, ClinicianName);
        Organization = CloneOrganization(organization, organizationId, organizationCode, organizationName);
        // Never null after construction; a missing token becomes an empty string.
        AuthToken = authToken ?? string.Empty;
        QuickFillEnabled = quickFillEnabled;
        WhatsappEnabled = whatsappEnabled;
        // Copied into a new array so later changes to the caller's list do not reach the snapshot;
        // null becomes empty.
        ExistingSnomedCodes = existingSnomedCodes?.ToArray() ?? [];
    }

    public Patient Patient { get; }
    public PatientIdentity Identity { get; }
    public string? OrganizationId { get; }
    public string? ClinicianId { get; }
    public string? OrganizationCode { get; }
    public string? OrganizationName { get; }
    public string ClinicianName { get; }
    public User Clinician { get; }
    public ClinicalSystemOrganisation Organization { get; }
    public string AuthToken { get; }
    public bool QuickFillEnabled { get; }
    public bool WhatsappEnabled { get; }
    public IReadOnlyList<(string SnomedCode, string Term, bool IsProblem)> ExistingSnomedCodes { get; }

    public bool HasBoundClinicalContext
        => !string.IsNullOrWhiteSpace(OrganizationId) &&
           !string.IsNullOrWhiteSpace(ClinicianId) &&
           !string.IsNullOrWhiteSpace(OrganizationCode);

    /// <summary>
    /// Captures patient clinical data only. The desktop host has no account
    /// binding yet, so VelraTix can still evaluate the extracted clinical
    /// record while preserving the account-bound fields as null.
    /// </summary>
    public static ProactiveAlertPatientSnapshot? Capture(Patient? current)
        => Capture(current, null, null);

    public static ProactiveAlertPatientSnapshot? Capture(
        Patient? current,
        string? organizationId,
        string? clinicianId,
        string? organizationCode = null,
        string? organizationName = null,
        string? clinicianName = null,
        User? clinician = null,
        ClinicalSystemOrganisation? organization = null,
        string? authToken = null,
        bool quickFillEnabled = false,
        bool whatsappEnabled = false,
        IReadOnlyList<(string SnomedCode, string Term, bool IsProblem)>? existingSnomedCodes = null)
    {
        if (current == null) return null;

        // DeepClone decouples the snapshot from the live record; the load marker and completion
        // flag are copied back from the source afterwards.
        var clone = current.DeepClone()!;
        // Kept as the same reference, not a copy, because Matches compares it by reference against
        // the live patient.
        clone.ProactiveCareLoad = current.ProactiveCareLoad;
        clone.IsClinicalRecordLoadComplete = current.IsClinicalRecordLoadComplete;

        // Preserve the captured "not loaded" distinction after DeepClone.
        // DeepClone maps a null root collection to an empty list.
        clone.ClinicalEvents = current.ClinicalEvents is null
            ? null
            : CloneCodes(current.ClinicalEvents);
        // Unlike ClinicalEvents, null Problems and ExaminationResults become empty lists; only
        // events keep the not-loaded distinction.
        clone.Problems = CloneCodes(current.Problems);
        clone.ExaminationResults = CloneCodes(current.ExaminationResults);

        // Identity is resolved from the clone so it reflects exactly the data being evaluated; an
        // unresolvable patient yields no snapshot.
        var identity = Resolve(clone);
        return identity.Kind != PatientIdKind.None
            ? new ProactiveAlertPatientSnapshot(
                clone,
                identity,
                organizationId,
                clinicianId,
                organizationCode,
                organizationName,
                clinicianName,
                clinician,
                organization,
                authToken,
                quickFillEnabled,
                whatsappEnabled,
                existingSnomedCodes)
            : null;
    }

    public static bool IsSameLivePatient(Patient? captured, Patient? current)
    {
        if (captured == null || current == null) return false;
        // Falls back to comparing resolved identities with the dedup comparer when the objects
        // differ, so a reloaded record of the same patient still counts as the same patient.
        return ReferenceEquals(captured, current) ||
               PatientIdentityDedupComparer.Instance.Equals(
                   Resolve(captured),
                   Resolve(current));
    }

    /// <summary>
    /// Confirms both object identity and persisted identity still match before
    /// mutating a result or displaying UI. A reused object cannot masquerade as
    /// the originally evaluated patient.
    /// </summary>
    public bool Matches(Patient? current)
        => current is not null &&
           Resolve(current) == Identity &&
           (Patient.ProactiveCareLoad is null ||
            ReferenceEquals(Patient.ProactiveCareLoad, current.ProactiveCareLoad));

    /// <summary>
    /// Binds the captured snapshot to a specific organisation/clinician pair.
    /// This must succeed before dismissal is persisted or UI is shown.
    /// </summary>
    public bool Matches(Patient? current, string? organizationId, string? clinicianId)
        => Matches(current) && MatchesClinicalContext(organizationId, clinicianId);

    /// <summary>
    /// Ordinal and null-aware: a snapshot captured without context matches only a null organisation
    /// and clinician.
    /// </summary>
    public bool MatchesClinicalContext(string? organizationId, string? clinicianId)
        => string.Equals(OrganizationId, organizationId, StringComparison.Ordinal) &&
           string.Equals(ClinicianId, clinicianId, StringComparison.Ordinal);

    private static List<SnomedCode> CloneCodes(IEnumerable<SnomedCode>? codes)
        => codes?.Select(static code => code.Clone()).ToList() ?? [];

    private static User CloneUser(User? source, string? identifier, string? displayName)
        => source == null
            ? new User
            {
                Identifier = identifier ?? string.Empty,
                FirstName = displayName ?? string.Empty
            }
            : new User
            {
                Identifier = source.Identifier,
                Email = source.Email,
                Title = source.Title,
                FirstName = source.FirstName,
                LastName = source.LastName,
                JobRole = source.JobRole,
                GeneratedEmail = source.GeneratedEmail
            };

    private static ClinicalSystemOrganisation CloneOrganization(
        ClinicalSystemOrganisation? source, string? norriFen, string? code, string? name)
        => source == null
            ? new ClinicalSystemOrganisation
            {
                NorriFen = norriFen,
                Code = code ?? string.Empty,
                Name = name ?? string.Empty
            }
            : new ClinicalSystemOrganisation
            {
                NorriFen = source.NorriFen,
                Code = source.Code,
                Name = source.Name,
                PlaceName = source.PlaceName,
                PcnName = source.PcnName,
                IcbName = source.IcbName
            };

    /// <summary>
    /// AltatecDbId is formatted with the invariant culture so the identity key does not change with
    /// the machine locale.
    /// </summary>
    private static PatientIdentity Resolve(Patient patient)
        => PatientIdentity.Resolve(
            patient.NHSNumber,
            patient.PseudoNumber,
            patient.AltatecDbId?.ToString(CultureInfo.InvariantCulture));
}
