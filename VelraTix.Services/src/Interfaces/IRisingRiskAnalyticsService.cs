/*
 * Declares the Rising Risk analytics contract: async organisation-scoped queries keyed by
 * NorriFen, patient-record calls typed as object so any record shape compiles, and synchronous
 * helpers over title strings.
 */
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service interface for Rising Risk Analytics API operations
/// </summary>
public interface IRisingRiskAnalyticsService
{
    bool UseStubData { get; set; }

    /// <summary>
    /// Experiment active for code-side gating.
    /// </summary>
    StableExperiment ActiveExperiment { get; set; }

    /// <summary>Gets proactive alerts from the analytics API</summary>
    Task<List<ProactiveAlert>> GetProactiveAlertsAsync(string organizationNorriFen, string? serviceCategory = null, CancellationToken cancellationToken = default);

    /// <summary>Gets slippage analytics from the analytics API</summary>
    Task<SlippageAnalytics?> GetSlippageAnalyticsAsync(string organizationNorriFen, string? serviceCategory = null, DateTime? startDate = null, DateTime? endDate = null, CancellationToken cancellationToken = default);

    /// <summary>Gets a specific patient's risk profile</summary>
    Task<PatientRiskProfile?> GetPatientRiskProfileAsync(string organizationNorriFen, string patientNhsNumber, CancellationToken cancellationToken = default);

    /// <summary>Gets service category statistics</summary>
    Task<List<ServiceCategoryStats>> GetServiceCategoryStatsAsync(string organizationNorriFen, CancellationToken cancellationToken = default);

    Task<RisingRiskResponse> ComputeSinglePatientRisingRiskAsync(object patientRecord, CancellationToken cancellationToken = default);

    Task<object?> AnalyzeAndMatchServicesAsync(object patientRecord, CancellationToken cancellationToken = default);

    /// <summary>
    /// The evaluator tuple pairs a parsed eligibility result with its raw JSON and may be null.
    /// Because cancellationToken sits before strictResponseValidation, a caller setting
    /// strictResponseValidation without a token must pass it by name.
    /// </summary>
    Task<RisingRiskConfirmationResponse> ConfirmRisingRiskAsync(object patientRecord, (EligibilityV2Response result, string rawJson)? evaluator,
        bool forceStube = false, CancellationToken cancellationToken = default, bool strictResponseValidation = false);

    Task<EligibilityResponse?> CheckEligibilityAsync(object patientRecord, CancellationToken cancellationToken = default);

    /// <summary>
    /// Only the parsed result is nullable, not the raw JSON string, so callers must check result
    /// before use even when rawJson has content.
    /// </summary>
    Task<(EligibilityV2Response? result, string rawJson)> VerifyEligibilityAsync(object patientRecord, CancellationToken cancellationToken = default, bool strictResponseValidation = false);

    /// <summary>
    /// Synchronous and takes any enumerable of titles, so it can run on data already in hand
    /// without an API call.
    /// </summary>
    bool IsAtRisk(IEnumerable<string> titles);

    int CountClinicalVisits(IEnumerable<string> titles);

    RisingRiskConfirmationResponse GetConfirmRisingRiskStub();
}
