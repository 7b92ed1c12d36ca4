/*
 * Builds a snapshot of the patient, user, organisation, rising-risk analysis, flow id, auth token,
 * feature flags and SNOMED codes when a proactive alert is shown. Capture reads the session's
 * current analysis and gets a lease for it, then takes each value from the lease's binding when
 * there is one, else from the session manager, else from an empty default. The user, organisation
 * and analysis are rebuilt field by field into new objects, and their lists are copied into new
 * lists, so the snapshot's lists are separate from the source's. The lease travels with the
 * snapshot so callers can reach it later.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Models;

/// <summary>
/// Immutable patient, case, credential, and feature snapshot captured when a
/// proactive alert is presented.
/// </summary>
internal sealed class ProactiveAlertPresentationContext
{
    /// <summary>
    /// Private so that Capture is the only way to build an instance, which keeps the fallback rules
    /// in one place.
    /// </summary>
    private ProactiveAlertPresentationContext(
        Patient patient,
        User user,
        ClinicalSystemOrganisation organization,
        RisingRiskConfirmationResponse analysis,
        string flowId,
        string authToken,
        bool quickFillEnabled,
        bool whatsappEnabled,
        IReadOnlyList<(string CodeIdValue, string CodeIdSystem, bool IsQualifierValue)> existingSnomedCodes,
        ClinicalSystem clinicalSystem,
        ProactiveAlertPresentationLease lease)
    {
        Patient = patient;
        User = user;
        Organization = organization;
        Analysis = analysis;
        FlowId = flowId;
        AuthToken = authToken;
        QuickFillEnabled = quickFillEnabled;
        WhatsappEnabled = whatsappEnabled;
        ExistingSnomedCodes = existingSnomedCodes;
        ClinicalSystem = clinicalSystem;
        Lease = lease;
    }

    public Patient Patient { get; }
    public User User { get; }
    public ClinicalSystemOrganisation Organization { get; }
    public RisingRiskConfirmationResponse Analysis { get; }
    public string FlowId { get; }
    public string AuthToken { get; }
    public bool QuickFillEnabled { get; }
    public bool WhatsappEnabled { get; }
    public IReadOnlyList<(string CodeIdValue, string CodeIdSystem, bool IsQualifierValue)> ExistingSnomedCodes { get; }
    public ClinicalSystem ClinicalSystem { get; }
    public ProactiveAlertPresentationLease Lease { get; }
    public string UserIdentifier => User.Identifier;
    public string OrganizationIdentifier => Organization.NorriFen;

    /// <summary>
    /// Each value is taken from the binding first, then from the session, then from a default. The
    /// only precondition is a non-null session manager.
    /// </summary>
    public static ProactiveAlertPresentationContext Capture(
        ISessionManager sessionManager,
        ClinicalSystem clinicalSystem)
    {
        ArgumentNullException.ThrowIfNull(sessionManager);
        var holderAnalysis = sessionManager.CurrentRisingRiskAnalysis;
        // With no analysis in the session, a lease with a null argument is made directly and the
        // registry is not asked, so that lease is not shared with any other capture.
        var lease = holderAnalysis is null
            ? new ProactiveAlertPresentationLease(null)
            : ProactiveAlertPresentationLeaseRegistry.GetOrCreate(holderAnalysis);
        // Binding may be null, so every read below is null-conditional and falls back to the
        // session value.
        var binding = lease.Binding;
        // The analysis held by the binding wins over the session's current one, even when the
        // session holds a newer object.
        var analysisSource = binding?.Analysis ?? holderAnalysis;
        // With no analysis at all, an empty response with empty lists is used, so consumers can
        // enumerate services and needs without null checks.
        var analysis = analysisSource is null
            ? EmptyAnalysis()
            : CloneAnalysis(analysisSource);
        var settings = sessionManager.OrganizationSettings?.FeatureFlags;
        // Patient fallback order: binding patient, session patient, then a blank Patient, so the
        // property is never null.
        var patient = binding?.Patient?.DeepClone() ??
                      sessionManager.CurrentPatient?.DeepClone() ??
                      new Patient();
        var user = CloneUser(binding?.User ?? sessionManager.CurrentUser);
        var organization = CloneOrganization(
            binding?.Organization ?? sessionManager.CurrentOrganization);
        return new ProactiveAlertPresentationContext(
            patient,
            user,
            organization,
            analysis,
            binding?.FlowId ?? sessionManager.CurrentFlowId,
            binding?.AuthToken ?? sessionManager.AuthToken ?? string.Empty,
            binding?.QuickFillEnabled ?? settings?.JoyQuickFillEnabled ?? false,
            binding?.WhatsappEnabled ?? settings?.EnableWhatsappSignposting ?? false,
            binding?.ExistingSnomedCodes ?? sessionManager.CurrentSnomedCodes?.ToArray()
                ?? Array.Empty<(string, string, bool)>(),
            clinicalSystem,
            lease);
    }

    /// <summary>
    /// Only the listed fields are copied into a new User. Any other members keep their defaults,
    /// and a null source gives an empty User.
    /// </summary>
    private static User CloneUser(User? source)
    {
        return source is null
            ? new User()
            : new User
            {
                Identifier = source.Identifier,
                Email = source.Email,
                Title = source.Title,
                FirstName = source.FirstName,
                LastName = source.LastName,
                JobRole = source.JobRole,
                GeneratedEmail = source.GeneratedEmail,
            };
    }

    /// <summary>
    /// Copies the listed organisation fields, including the one behind OrganizationIdentifier. A
    /// null source gives an empty organisation.
    /// </summary>
    private static ClinicalSystemOrganisation CloneOrganization(
        ClinicalSystemOrganisation? source)
    {
        return source is null
            ? new ClinicalSystemOrganisation()
            : new ClinicalSystemOrganisation
            {
                Code = source.Code,
                Name = source.Name,
                NorriFen = source.NorriFen,
                PlaceName = source.PlaceName,
                PcnName = source.PcnName,
                IcbName = source.IcbName,
            };
    }

    /// <summary>
    /// IsRisingRisk and the other scalar fields keep their defaults here. Only the collections and
    /// the explanation are filled, with empty values.
    /// </summary>
    private static RisingRiskConfirmationResponse EmptyAnalysis()
    {
        return new RisingRiskConfirmationResponse
        {
            RecommendedServices = new List<RecommendedService>(),
            PatientNeedsSummary = new PatientNeedsSummary
            {
                ClinicalTags = new List<string>(),
                IdentifiedNeeds = new List<IdentifiedNeed>(),
                Explanation = string.Empty,
                ExplanationShort = new List<string>(),
            },
        };
    }

    /// <summary>
    /// Each list is copied into a new List, and a null list becomes an empty one. Cohort and
    /// Pathway are assigned as they are.
    /// </summary>
    private static RisingRiskConfirmationResponse CloneAnalysis(
        RisingRiskConfirmationResponse source)
    {
        return new RisingRiskConfirmationResponse
        {
            IsRisingRisk = source.IsRisingRisk,
            AnalysisDurationMs = source.AnalysisDurationMs,
            ExistingTriageRecordId = source.ExistingTriageRecordId,
            CreationServices = source.CreationServices?.ToList() ?? new List<string>(),
            Cohort = source.Cohort,
            Pathway = source.Pathway,
            RecommendedServices = source.RecommendedServices?
                .Select(CloneService)
                .ToList() ?? new List<RecommendedService>(),
            PatientNeedsSummary = ClonePatientNeeds(source.PatientNeedsSummary),
        };
    }

    /// <summary>
    /// Accepts a null summary and returns a summary with empty lists and an empty explanation. Each
    /// identified need is rebuilt as a new object.
    /// </summary>
    private static PatientNeedsSummary ClonePatientNeeds(PatientNeedsSummary? source)
    {
        return new PatientNeedsSummary
        {
            ClinicalTags = source?.ClinicalTags?.ToList() ?? new List<string>(),
            Explanation = source?.Explanation ?? string.Empty,
            ExplanationShort = source?.ExplanationShort?.ToList() ?? new List<string>(),
            IdentifiedNeeds = source?.IdentifiedNeeds?
                .Select(need => new IdentifiedNeed
                {
                    Category = need.Category,
                    Relevance = need.Relevance,
                    Reason = need.Reason,
                })
                .ToList() ?? new List<IdentifiedNeed>(),
        };
    }

    /// <summary>
    /// WhyRecommended and Scores are always non-null in the copy even when the source's are null,
    /// with null scores left null. WhyRecommendedShort and Sources stay null when the source's are
    /// null.
    /// </summary>
    private static RecommendedService CloneService(RecommendedService source)
    {
        return new RecommendedService
        {
            ListingId = source.ListingId,
            Title = source.Title,
            Description = source.Description,
            Tags = source.Tags?.ToList() ?? new List<string>(),
            Postcode = source.Postcode,
            DistanceMiles = source.DistanceMiles,
            WhyRecommended = new WhyRecommended
            {
                Reason = source.WhyRecommended?.Reason ?? string.Empty,
                ReasonShort = source.WhyRecommended?.ReasonShort?.ToList() ??
                    new List<string>(),
            },
            WhyRecommendedShort = source.WhyRecommendedShort?.ToList(),
            Scores = new ServiceScores
            {
                CoverageScore = source.Scores?.CoverageScore,
                LlmScore = source.Scores?.LlmScore,
                RerankedScore = source.Scores?.RerankedScore,
                ActivityScore = source.Scores?.ActivityScore,
                FinalScore = source.Scores?.FinalScore,
            },
            MicroPitch = source.MicroPitch,
            Url = source.Url,
            Sources = source.Sources?.ToList(),
            Source = source.Source,
            CanRefer = source.CanRefer,
            CanSignPost = source.CanSignPost,
            ReferralForm = CloneReferralForm(source.ReferralForm),
            Tooltip = source.Tooltip,
            OrganisationName = source.OrganisationName,
            CandidateRef = source.CandidateRef,
        };
    }

    /// <summary>
    /// A null form stays null. Both question lists are enumerated without null checks, so a
    /// non-null form needs both lists present.
    /// </summary>
    private static MidaToReferralFormResponse? CloneReferralForm(
        MidaToReferralFormResponse? source)
    {
        return source is null
            ? null
            : new MidaToReferralFormResponse
            {
                AccessCriteria = source.AccessCriteria,
                StandardReferralQuestions = source.StandardReferralQuestions
                    .Select(CloneReferralQuestion)
                    .ToList(),
                CustomReferralQuestions = source.CustomReferralQuestions
                    .Select(CloneReferralQuestion)
                    .ToList(),
            };
    }

    /// <summary>
    /// ReferralQuestion and ListingReferralQuestionOptions are read without null checks. The nested
    /// details and each option are rebuilt as new objects.
    /// </summary>
    private static MidaToReferralQuestion CloneReferralQuestion(
        MidaToReferralQuestion source)
    {
        return new MidaToReferralQuestion
        {
            Id = source.Id,
            Required = source.Required,
            ReferralQuestion = new MidaToReferralQuestionDetails
            {
                Id = source.ReferralQuestion.Id,
                ReferralFormSectionId = source.ReferralQuestion.ReferralFormSectionId,
                ReferralQuestionTypeId = source.ReferralQuestion.ReferralQuestionTypeId,
                Label = source.ReferralQuestion.Label,
                ProfessionalFormField = source.ReferralQuestion.ProfessionalFormField,
            },
            ListingReferralQuestionOptions = source.ListingReferralQuestionOptions
                .Select(option => new MidaToQuestionOption
                {
                    Id = option.Id,
                    Title = option.Title,
                    IsEnabled = option.IsEnabled,
                    Custom = option.Custom,
                })
                .ToList(),
        };
    }
}
