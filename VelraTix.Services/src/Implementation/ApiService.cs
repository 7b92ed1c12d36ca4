using System.Globalization;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Listing = VelraTix.Core.Models.Listing;
using ReferralForm = VelraTix.SharedLibrary.MidaTo.Models.ReferralForm;

namespace VelraTix.Services.Implementation;

/// <summary>
/// The REST API V1 client. MidaTo calls go through the "MidaTo" client ({VelraTix.Url}/api/v1/velratix/)
/// and the marketplace search under {VelraTix.Url}/api/v1/velratix-universal/; the Rising Risk
/// endpoints (patient records, proactive-care decision and outcome, ALTATEC appointment book) go
/// through "RisingRiskAnalyticsClient" (RisingRisk.AnalyticsUrl). Each carries the session's token.
/// </summary>
public class ApiService : IMidaToService
{
    private const string MidaToClientName = "MidaTo";
    private const string RisingRiskClientName = "RisingRiskAnalyticsClient";
    private const string IngressModeSetting = "altatec_jcw_proactive_care_ingress_mode";

    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<ApiService> _logger;
    private readonly ISessionManager _sessionManager;
    private readonly IListingsCacheService _listingsCacheService;
    private readonly IReferralFormCacheService _referralFormCacheService;
    private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;
    private ISnomedCacheService? _snomedCacheService;

    public ApiService(
        IHttpClientFactory httpClientFactory,
        ILogger<ApiService> logger,
        ISessionManager sessionManager,
        IListingsCacheService listingsCacheService,
        IReferralFormCacheService referralFormCacheService,
        IDbContextFactory<VelraTixDbContext> dbContextFactory)
    {
        _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
        _listingsCacheService = listingsCacheService ?? throw new ArgumentNullException(nameof(listingsCacheService));
        _referralFormCacheService = referralFormCacheService ?? throw new ArgumentNullException(nameof(referralFormCacheService));
        _dbContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
    }

    public void InitializeSnomedCacheService(ISnomedCacheService snomedCacheService) => _snomedCacheService = snomedCacheService;

    #region Listings

    public async Task<List<Listing>> GetSavedServices(string norrifen)
    {
        using var response = await CreateClient(MidaToClientName).GetAsync($"listings/{Uri.EscapeDataString(norrifen ?? string.Empty)}");
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<List<Listing>>(await response.Content.ReadAsStringAsync()) ?? new List<Listing>();
    }

    /// <summary>
    /// The API's listings are stored in the cache on the way back; when the API cannot be reached
    /// or fails, the cached listings are served instead.
    /// </summary>
    public async Task<List<Listing>> GetSavedServicesWithCache(string norriFen)
    {
        try
        {
            var listings = await GetSavedServices(norriFen);
            await _listingsCacheService.CacheListingsAsync(norriFen, listings);
            return listings;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[ApiService::GetSavedServicesWithCache] API unavailable for {NorriFen}, serving the cache", norriFen);
            var cached = await _listingsCacheService.GetCachedListingsAsync(norriFen);
            return cached.Listings.Select(_listingsCacheService.ConvertCachedToListing).ToList();
        }
    }

    public async Task<(List<Listing> listings, int availableCount)> GetFilteredServicesV2(FiltersData filters, CancellationToken cancellationToken = default)
    {
        try
        {
            var (latitude, longitude, _) = await GeoLocationHelper.GetLatLongAsync(filters.GetPostCode(), _logger);
            var body = new
            {
                search_keyword = filters.SearchText,
                location = new { latitude = string.Format(CultureInfo.InvariantCulture, "{0},{1}", latitude, longitude) },
                page_number = filters.Page,
                filters = new
                {
                    category_ids = filters.ServiceCategories?.Where(x => x.IsChecked).Select(x => x.Id).ToArray(),
                    within_miles = filters.Radius
                }
            };

            var client = CreateClient(MidaToClientName);
            using var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using var response = await client.PostAsync("/api/v1/velratix-universal/search", content, cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[ApiService::GetFilteredServicesV2] Search answered {Status}", response.StatusCode);
                return (new List<Listing>(), 0);
            }

            var attributes = JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken))["data"]?["attributes"];
            var listings = attributes?["listings"]?.ToObject<List<Listing>>() ?? new List<Listing>();
            return (listings, attributes?["results_count"]?.Value<int>() ?? listings.Count);
        }
        catch (Exception ex) when (ex is HttpRequestException or JsonException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[ApiService::GetFilteredServicesV2] Search failed");
            return (new List<Listing>(), 0);
        }
    }

    public async Task WarmCacheAsync(string norriFen)
    {
        await GetSavedServicesWithCache(norriFen);
        var cached = await _listingsCacheService.GetCachedListingsAsync(norriFen);
        await CacheSnomedCodesForListingsAsync(cached.Listings);
        await CacheReferralFormsForListingsAsync(cached.Listings);
    }

    #endregion

    #region SNOMED codes and referral forms

    public async Task<List<SnomedCode>> GetSnomedCodes(string listingId = "")
    {
        var path = string.IsNullOrEmpty(listingId) ? "snomed_codes" : $"snomed_codes?listing_id={Uri.EscapeDataString(listingId)}";
        using var response = await CreateClient(MidaToClientName).GetAsync(path);
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<List<SnomedCode>>(await response.Content.ReadAsStringAsync()) ?? new List<SnomedCode>();
    }

    /// <summary>
    /// Cached codes win; a miss asks the API and caches its answer. Without the cache service
    /// (not yet initialised) this is the plain API call.
    /// </summary>
    public async Task<List<SnomedCode>> GetSnomedCodesWithCache(string listingId = "")
    {
        if (_snomedCacheService == null)
            return await GetSnomedCodes(listingId);

        var hasListing = int.TryParse(listingId, out var id);
        var cached = hasListing ? await _snomedCacheService.GetCachedSnomedCodesAsync(id) : await _snomedCacheService.GetCachedSnomedCodesAsync();
        if (cached.Count > 0)
            return cached;

        var codes = await GetSnomedCodes(listingId);
        if (hasListing)
            await _snomedCacheService.CacheSnomedCodesForListingAsync(id, codes);
        else
            await _snomedCacheService.CacheSnomedCodesAsync(codes);
        return codes;
    }

    public async Task<int> CacheSnomedCodesForListingsAsync(List<CachedListing> listings, int delayMs = 100)
    {
        if (_snomedCacheService == null)
            return 0;

        var cachedCount = 0;
        foreach (var listing in listings)
        {
            try
            {
                var codes = await GetSnomedCodes(listing.ListingId.ToString());
                if (await _snomedCacheService.CacheSnomedCodesForListingAsync(listing.ListingId, codes))
                    cachedCount++;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[ApiService::CacheSnomedCodesForListingsAsync] Listing {ListingId} not cached", listing.ListingId);
            }

            await Task.Delay(delayMs);
        }

        return cachedCount;
    }

    public async Task<int> CacheReferralFormsForListingsAsync(List<CachedListing> listings, int delayMs = 100)
    {
        var cachedCount = 0;
        foreach (var listing in listings)
        {
            var json = await GetReferralFormJsonAsync(listing.ListingId);
            if (json != null)
            {
                var form = JsonConvert.DeserializeObject<ReferralForm>(json);
                if (form != null)
                {
                    await _referralFormCacheService.CacheFormAsync(listing.ListingId, form);
                    cachedCount++;
                }
            }

            await Task.Delay(delayMs);
        }

        return cachedCount;
    }

    public async Task<CachedReferralForm?> GetReferralFormAsync(int listingId)
    {
        if (!await _referralFormCacheService.IsFormCachedAsync(listingId))
        {
            var json = await GetReferralFormJsonAsync(listingId);
            var form = json == null ? null : JsonConvert.DeserializeObject<ReferralForm>(json);
            if (form != null)
                await _referralFormCacheService.CacheFormAsync(listingId, form);
        }

        await using var context = _dbContextFactory.CreateDbContext();
        return await context.CachedReferralForms.AsNoTracking().FirstOrDefaultAsync(f => f.ListingId == listingId && f.IsActive);
    }

    public async Task<MidaToReferralFormResponse?> GetReferralFormFromApiAsync(int listingId)
    {
        var json = await GetReferralFormJsonAsync(listingId);
        return json == null ? null : System.Text.Json.JsonSerializer.Deserialize<MidaToReferralFormResponse>(json);
    }

    /// <summary>The referral_form body, or null when the listing has none or the API is unavailable.</summary>
    private async Task<string?> GetReferralFormJsonAsync(int listingId)
    {
        try
        {
            using var response = await CreateClient(MidaToClientName).GetAsync($"referral_form?id={listingId}");
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogInformation("[ApiService::GetReferralFormJsonAsync] No referral form for listing {ListingId} ({Status})", listingId, response.StatusCode);
                return null;
            }

            var json = await response.Content.ReadAsStringAsync();
            return string.IsNullOrWhiteSpace(json) ? null : json;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[ApiService::GetReferralFormJsonAsync] Referral form for listing {ListingId} unavailable", listingId);
            return null;
        }
    }

    #endregion

    #region ALTATEC JCW ingress

    public async Task<AltatecJcwProactiveCareIngressMode> GetAltatecJcwProactiveCareIngressModeAsync(string expectedOrganizationId, CancellationToken cancellationToken = default) =>
        (await GetAltatecJcwProactiveCareIngressDecisionAsync(expectedOrganizationId, cancellationToken)).Mode;

    /// <summary>
    /// The mode comes from the organisation's settings, read with the session's token. Any failure,
    /// or a session that has moved to another organisation, is Off and unauthenticated.
    /// </summary>
    public async Task<AltatecJcwProactiveCareIngressDecision> GetAltatecJcwProactiveCareIngressDecisionAsync(string expectedOrganizationId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(expectedOrganizationId))
            return AltatecJcwProactiveCareIngressDecision.Failed("no_organization");
        if (string.IsNullOrEmpty(_sessionManager.AuthToken))
            return AltatecJcwProactiveCareIngressDecision.Failed("no_token");

        try
        {
            using var response = await CreateClient(MidaToClientName)
                .GetAsync($"organization_settings?joy_organization_id={Uri.EscapeDataString(expectedOrganizationId)}", cancellationToken);
            if (response.StatusCode == HttpStatusCode.Unauthorized)
                return AltatecJcwProactiveCareIngressDecision.Failed("unauthenticated");
            if (!response.IsSuccessStatusCode)
                return AltatecJcwProactiveCareIngressDecision.Failed("settings_unavailable");

            var settings = JObject.Parse(await response.Content.ReadAsStringAsync(cancellationToken));
            if (_sessionManager.CurrentOrganization?.NorriFen is { } current && current != expectedOrganizationId)
                return AltatecJcwProactiveCareIngressDecision.Failed("organization_changed");

            var mode = ProactiveCareDecision.ParseMode(settings[IngressModeSetting]?.Type == JTokenType.String ? settings[IngressModeSetting]!.Value<string>() : null);
            return mode == null
                ? new AltatecJcwProactiveCareIngressDecision(AltatecJcwProactiveCareIngressMode.Off, "mode_unset", Authenticated: true)
                : new AltatecJcwProactiveCareIngressDecision(mode.Value, "authenticated", Authenticated: true);
        }
        catch (Exception ex) when (ex is HttpRequestException or JsonException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[ApiService::GetAltatecJcwProactiveCareIngressDecisionAsync] Settings unavailable");
            return AltatecJcwProactiveCareIngressDecision.Failed(cancellationToken.IsCancellationRequested ? "cancelled" : "settings_unavailable");
        }
    }

    #endregion

    #region Rising Risk patient records and proactive care

    public async Task<VelraTixPatientRecord> SavePatientRecordAsync(SavePatientRecordRequest request, CancellationToken cancellationToken = default)
    {
        var json = await PostRisingRiskAsync("savePatientRecord", request, cancellationToken);
        return DeserializeSnakeCase<VelraTixPatientRecord>(json) ?? new VelraTixPatientRecord();
    }

    public async Task<List<VelraTixPatientRecord>> SelectPatientRecordsAsync(SelectPatientRecordsRequest request, CancellationToken cancellationToken = default) =>
        DeserializeSnakeCase<List<VelraTixPatientRecord>>(await PostRisingRiskAsync("selectPatientRecords", request, cancellationToken)) ?? new List<VelraTixPatientRecord>();

    public async Task<List<VelraTixPatientRecord>> SelectOpenPatientRecordsAsync(SelectPatientRecordsRequest request, CancellationToken cancellationToken = default) =>
        DeserializeSnakeCase<List<VelraTixPatientRecord>>(await PostRisingRiskAsync("selectOpenPatientRecords", request, cancellationToken)) ?? new List<VelraTixPatientRecord>();

    public Task<ProactiveCareDecisionResult?> DecisionAsync(string nhsNumber, CancellationToken cancellationToken = default) =>
        DecisionAsync(nhsNumber, null, null, null, null, null, cancellationToken);

    public Task<ProactiveCareDecisionResult?> DecisionAsync(string nhsNumber, string jobRole, string clinicalSystem, CancellationToken cancellationToken = default) =>
        DecisionAsync(nhsNumber, jobRole, clinicalSystem, null, null, null, cancellationToken);

    public Task<ProactiveCareDecisionResult?> DecisionAsync(string nhsNumber, string jobRole, string clinicalSystem, string? dateOfBirth, CancellationToken cancellationToken = default) =>
        DecisionAsync(nhsNumber, jobRole, clinicalSystem, dateOfBirth, null, null, cancellationToken);

    public Task<ProactiveCareDecisionResult?> DecisionAsync(string nhsNumber, string jobRole, string clinicalSystem, string? dateOfBirth, bool? hasMobileNumber, CancellationToken cancellationToken = default) =>
        DecisionAsync(nhsNumber, jobRole, clinicalSystem, dateOfBirth, hasMobileNumber, null, cancellationToken);

    /// <summary>
    /// An answer that does not parse as a decision is unavailable ("decision_response_invalid"),
    /// as is a failed call ("transport_failed").
    /// </summary>
    public async Task<ProactiveCareDecisionResult?> DecisionAsync(string nhsNumber, string? jobRole, string clinicalSystem, string? dateOfBirth, bool? hasMobileNumber, string? cdb, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(nhsNumber))
            return ProactiveCareDecisionResult.Unavailable("no_nhs_number");

        var body = new
        {
            nhs_number = nhsNumber,
            job_role = jobRole,
            clinical_system = clinicalSystem,
            date_of_birth = dateOfBirth,
            has_mobile_number = hasMobileNumber,
            cdb
        };

        var json = await PostRisingRiskAsync("proactiveCareDecision", body, cancellationToken);
        if (json == null)
            return ProactiveCareDecisionResult.Unavailable("transport_failed");

        var decision = ProactiveCareDecisionParser.Parse(json);
        return decision == null
            ? ProactiveCareDecisionResult.Unavailable("decision_response_invalid")
            : ProactiveCareDecisionResult.Available(decision);
    }

    public Task<ProactiveCareOutcomeResult?> RecordOutcomeAsync(ProactiveCareOutcomeRequest request, CancellationToken cancellationToken = default) =>
        PostOutcomeAsync(new
        {
            nhs_number = request.NhsNumber,
            kind = request.Kind,
            record_id = request.RecordId,
            client_reference = request.ClientReference,
            shown_at = request.ShownAt.ToString("O", CultureInfo.InvariantCulture)
        }, cancellationToken);

    public Task<ProactiveCareOutcomeResult?> PostAlertInteractionAsync(ProactiveAlertInteractionReport report, CancellationToken cancellationToken = default) =>
        PostOutcomeAsync(new { kind = "alert_interaction", flow_id = report.FlowId, interaction = report }, cancellationToken);

    public async Task<AltatecAppointmentBookClaim?> ClaimAltatecAppointmentBookAsync(AltatecAppointmentBookClaimRequest request, CancellationToken cancellationToken = default)
    {
        var json = await PostRisingRiskAsync("altatecAppointmentBookClaim", request, cancellationToken);
        return json == null ? null : System.Text.Json.JsonSerializer.Deserialize<AltatecAppointmentBookClaim>(json);
    }

    public Task<ProactiveCareOutcomeResult?> UploadAltatecAppointmentBookAsync(AltatecAppointmentBookUpload upload, CancellationToken cancellationToken = default) =>
        PostOutcomeAsync(new { kind = "altatec_appointment_book", appointment_book = upload }, cancellationToken);

    /// <summary>
    /// Posts to proactiveCareOutcome: 2xx is Recorded, 4xx Rejected, anything else (including no
    /// answer) Transient.
    /// </summary>
    private async Task<ProactiveCareOutcomeResult?> PostOutcomeAsync(object body, CancellationToken cancellationToken)
    {
        try
        {
            using var response = await CreateClient(RisingRiskClientName).PostAsync("proactiveCareOutcome", JsonContent.Create(body, body.GetType()), cancellationToken);
            var status = (int)response.StatusCode;
            if (response.IsSuccessStatusCode) return ProactiveCareOutcomeResult.Recorded;
            return status is >= 400 and < 500 ? ProactiveCareOutcomeResult.Rejected : ProactiveCareOutcomeResult.Transient;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            _logger.LogWarning(ex, "[ApiService::PostOutcomeAsync] Outcome not delivered");
            return ProactiveCareOutcomeResult.Transient;
        }
    }

    /// <summary>The body of a successful Rising Risk answer, or null when the call failed.</summary>
    private async Task<string?> PostRisingRiskAsync(string path, object body, CancellationToken cancellationToken)
    {
        try
        {
            using var response = await CreateClient(RisingRiskClientName).PostAsync(path, JsonContent.Create(body, body.GetType()), cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[ApiService] POST {Path} answered {Status}", path, (int)response.StatusCode);
                return null;
            }

            var json = await response.Content.ReadAsStringAsync(cancellationToken);
            return string.IsNullOrWhiteSpace(json) ? null : json;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException && !cancellationToken.IsCancellationRequested)
        {
            _logger.LogWarning(ex, "[ApiService] POST {Path} failed", path);
            return null;
        }
    }

    private static T? DeserializeSnakeCase<T>(string? json) where T : class =>
        json == null ? null : JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings
        {
            ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver { NamingStrategy = new Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy() }
        });

    #endregion

    /// <summary>The named client with the session's token, when there is one.</summary>
    private HttpClient CreateClient(string name)
    {
        var client = _httpClientFactory.CreateClient(name);
        if (!string.IsNullOrEmpty(_sessionManager.AuthToken))
        {
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _sessionManager.AuthToken);
        }

        return client;
    }
}
