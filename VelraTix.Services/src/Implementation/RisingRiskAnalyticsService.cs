using System.IO;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Client of the rising-risk analytics API (HttpClient "RisingRiskAnalyticsClient", base
/// RisingRisk.AnalyticsUrl): organisation analytics under api/analytics/, single-patient rising
/// risk under api/rising_risk/. With UseStubData set, answers come from the stub data instead.
/// </summary>
public class RisingRiskAnalyticsService : IRisingRiskAnalyticsService
{
    private const string HttpClientName = "RisingRiskAnalyticsClient";

    /// <summary>Clinical visits within the record that make a patient rising risk.</summary>
    private const int AtRiskVisitThreshold = 3;

    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<RisingRiskAnalyticsService> _logger;

    public RisingRiskAnalyticsService(IHttpClientFactory httpClientFactory, ILogger<RisingRiskAnalyticsService> logger)
    {
        _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public bool UseStubData { get; set; }

    public StableExperiment ActiveExperiment { get; set; } = StableExperiment.Grissom;

    public async Task<List<ProactiveAlert>> GetProactiveAlertsAsync(string organizationNorriFen, string? serviceCategory = null, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return new List<ProactiveAlert>();
        var query = $"api/analytics/proactive_alerts?organization_id={Uri.EscapeDataString(organizationNorriFen)}{Optional("service_category", serviceCategory)}";
        return await GetAsync<List<ProactiveAlert>>(query, cancellationToken) ?? new List<ProactiveAlert>();
    }

    public async Task<SlippageAnalytics?> GetSlippageAnalyticsAsync(string organizationNorriFen, string? serviceCategory = null, DateTime? startDate = null, DateTime? endDate = null, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return new SlippageAnalytics { OrganizationNorriFen = organizationNorriFen };
        var query = $"api/analytics/slippage?organization_id={Uri.EscapeDataString(organizationNorriFen)}{Optional("service_category", serviceCategory)}"
                    + Optional("start_date", startDate?.ToString("yyyy-MM-dd")) + Optional("end_date", endDate?.ToString("yyyy-MM-dd"));
        return await GetAsync<SlippageAnalytics>(query, cancellationToken);
    }

    public async Task<PatientRiskProfile?> GetPatientRiskProfileAsync(string organizationNorriFen, string patientNhsNumber, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return null;
        return await GetAsync<PatientRiskProfile>(
            $"api/analytics/patients/{Uri.EscapeDataString(patientNhsNumber)}/risk_profile?organization_id={Uri.EscapeDataString(organizationNorriFen)}", cancellationToken);
    }

    public async Task<List<ServiceCategoryStats>> GetServiceCategoryStatsAsync(string organizationNorriFen, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return new List<ServiceCategoryStats>();
        return await GetAsync<List<ServiceCategoryStats>>(
            $"api/analytics/service_categories?organization_id={Uri.EscapeDataString(organizationNorriFen)}", cancellationToken) ?? new List<ServiceCategoryStats>();
    }

    public async Task<RisingRiskResponse> ComputeSinglePatientRisingRiskAsync(object patientRecord, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return new RisingRiskResponse { IsRisk = GetConfirmRisingRiskStub().IsRisingRisk };
        var (json, _) = await PostAsync("api/rising_risk/compute", patientRecord, cancellationToken);
        return json == null ? new RisingRiskResponse() : JsonSerializer.Deserialize<RisingRiskResponse>(json) ?? new RisingRiskResponse();
    }

    public async Task<object?> AnalyzeAndMatchServicesAsync(object patientRecord, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return GetConfirmRisingRiskStub();
        var (json, _) = await PostAsync("api/rising_risk/analyze_and_match", patientRecord, cancellationToken);
        return json == null ? null : JsonNode.Parse(json);
    }

    public async Task<RisingRiskConfirmationResponse> ConfirmRisingRiskAsync(object patientRecord, (EligibilityV2Response result, string rawJson)? evaluator,
        bool forceStube = false, CancellationToken cancellationToken = default, bool strictResponseValidation = false)
    {
        if (forceStube || UseStubData) return GetConfirmRisingRiskStub();

        // The eligibility answer already had goes along with the record, as the server sent it.
        var body = JsonSerializer.SerializeToNode(patientRecord, patientRecord.GetType()) as JsonObject ?? new JsonObject();
        if (evaluator is { } eligibility && !string.IsNullOrWhiteSpace(eligibility.rawJson))
        {
            body["eligibility"] = JsonNode.Parse(eligibility.rawJson);
        }

        var (json, _) = await PostAsync("api/rising_risk/confirm", body, cancellationToken);
        var result = json == null ? null : JsonSerializer.Deserialize<RisingRiskConfirmationResponse>(json);
        if (strictResponseValidation && !ProactiveCareResponseValidator.IsValidConfirmation(result))
        {
            throw new InvalidDataException("confirmation_response_invalid");
        }

        return result ?? new RisingRiskConfirmationResponse();
    }

    public async Task<EligibilityResponse?> CheckEligibilityAsync(object patientRecord, CancellationToken cancellationToken = default)
    {
        if (UseStubData) return new EligibilityResponse { IsEligible = true };
        var (json, _) = await PostAsync("api/rising_risk/eligibility", patientRecord, cancellationToken);
        return json == null ? null : JsonSerializer.Deserialize<EligibilityResponse>(json);
    }

    public async Task<(EligibilityV2Response? result, string rawJson)> VerifyEligibilityAsync(object patientRecord, CancellationToken cancellationToken = default, bool strictResponseValidation = false)
    {
        if (UseStubData) return (null, string.Empty);
        var (json, _) = await PostAsync("api/rising_risk/verify_eligibility", patientRecord, cancellationToken);
        if (json == null) return (null, string.Empty);

        var result = Newtonsoft.Json.JsonConvert.DeserializeObject<EligibilityV2Response>(json);
        if (strictResponseValidation && !ProactiveCareResponseValidator.IsValidEligibility(result))
        {
            _logger.LogWarning("[RisingRiskAnalyticsService] Eligibility answer failed validation: {Reason}", "eligibility_response_invalid");
            return (null, json);
        }

        return (result, json);
    }

    public bool IsAtRisk(IEnumerable<string> titles) => CountClinicalVisits(titles) >= AtRiskVisitThreshold;

    public int CountClinicalVisits(IEnumerable<string> titles) =>
        titles?.Count(t => !string.IsNullOrWhiteSpace(t)) ?? 0;

    public RisingRiskConfirmationResponse GetConfirmRisingRiskStub() => new()
    {
        IsRisingRisk = true,
        RecommendedServices = new List<RecommendedService>(),
        PatientNeedsSummary = new PatientNeedsSummary()
    };

    private static string Optional(string name, string? value) =>
        string.IsNullOrEmpty(value) ? string.Empty : $"&{name}={Uri.EscapeDataString(value)}";

    private async Task<T?> GetAsync<T>(string path, CancellationToken cancellationToken) where T : class
    {
        try
        {
            var client = _httpClientFactory.CreateClient(HttpClientName);
            using var response = await client.GetAsync(path, cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[RisingRiskAnalyticsService] GET {Path} answered {Status}", path, (int)response.StatusCode);
                return null;
            }

            return await response.Content.ReadFromJsonAsync<T>(cancellationToken);
        }
        catch (Exception ex) when (ex is HttpRequestException or JsonException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[RisingRiskAnalyticsService] GET {Path} failed", path);
            return null;
        }
    }

    /// <summary>The body of a successful answer, or null when the call failed.</summary>
    private async Task<(string? json, int status)> PostAsync(string path, object body, CancellationToken cancellationToken)
    {
        try
        {
            var client = _httpClientFactory.CreateClient(HttpClientName);
            using var response = await client.PostAsync(path, JsonContent.Create(body, body.GetType()), cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[RisingRiskAnalyticsService] POST {Path} answered {Status}", path, (int)response.StatusCode);
                return (null, (int)response.StatusCode);
            }

            var json = await response.Content.ReadAsStringAsync(cancellationToken);
            return (string.IsNullOrWhiteSpace(json) ? null : json, (int)response.StatusCode);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[RisingRiskAnalyticsService] POST {Path} failed", path);
            return (null, 0);
        }
    }
}
