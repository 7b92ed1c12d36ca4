using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments.Connectivity;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;

namespace VelraTix.PlatformServices;

/// <summary>
/// The MidaTo backend client of the desktop app: its HTTP client, caches and pending queues, the
/// clinical context it reports under, and the token it signs requests with.
/// </summary>
public partial class MidaToService
{
    private const string UnknownSignInFailureCategory = "unknown";
    private const int MaximumSignInFailureBodyCharacters = 4096;
    private const int SyncDelayMs = 500;
    private const int SyncMaxItemsPerCycle = 20;

    /// <summary>
    /// Prefix of the sign-in and anonymous-event hashes, from the VelraTix.SignInSecret setting.
    /// </summary>
    private static readonly string LegacySignInToken = ConfigurationManager.AppSettings["VelraTix.SignInSecret"] ?? string.Empty;

    private static readonly string JoyChatUrl = ConfigurationManager.AppSettings["Pebble.Url"] ?? "https://pebble.chatservice.example/api";

    private static readonly JsonSerializerOptions healthcheck_options = new() { PropertyNameCaseInsensitive = true };

    private static bool enableJoyChat;

    private readonly ILogger<MidaToService> _logger;
    private readonly HttpClient _client;
    private readonly ISafeHttpRequestHandler _safeHttp;
    private readonly IConnectivityService _connectivityService;
    private readonly ISessionManager _sessionManager;
    private IClinicalManager _clinicalManager;

    private readonly INorriFenCacheService _norriFenCacheService;
    private readonly IListingsCacheService _listingsCacheService;
    private readonly ISnomedCacheService _snomedCacheService;
    private readonly IReferralFormCacheService _referralFormCacheService;
    private readonly IServiceDetailsCacheService _serviceDetailsCacheService;
    private readonly IOrganizationSettingsCacheService _organizationSettingsCacheService;
    private readonly IPendingReferralService _pendingReferralService;
    private readonly IPendingSignpostingService _pendingSignpostingService;
    private readonly IPendingAmplitudeEventService _pendingAmplitudeEventService;
    private readonly IPendingHealthCheckService _pendingHealthCheckService;

    private readonly object _connectivitySyncLock = new();
    private bool _isConnectivitySyncInProgress;

    /// <summary>
    /// Raised when the backend answers 401: the token the requests carry is no longer accepted.
    /// </summary>
    public event EventHandler AuthFailed;

    /// <summary>
    /// The clinical system requests and events are reported under.
    /// </summary>
    public ClinicalSystem ClinicalSystem { get; set; }

    /// <summary>
    /// The organisation's MidaTo id, set by every successful GetNorriFen.
    /// </summary>
    public string NorriFen { get; set; }

    /// <summary>
    /// Insights of the last patient GetInsights loaded; null while loading or after a failure.
    /// </summary>
    public PatientInsights CurrentInsights { get; set; }

    private static string VelraTixApiUrl => (ConfigurationManager.AppSettings["VelraTix.Url"] ?? string.Empty).TrimEnd('/') + "/api/v1/velratix";

    private static string PebbleApiKey => ConfigurationManager.AppSettings["Pebble.ApiKey"] ?? string.Empty;

    private static string MachineId => VelraTix.Core.Helpers.Helpers.GetMachineId();

    /// <summary>
    /// The caches and pending queues are optional: any the container does not hold stay null, and
    /// the calls that use them fall back to the network alone.
    /// </summary>
    public MidaToService(
        ILogger<MidaToService> logger,
        IHttpClientFactory httpClientFactory,
        ISafeHttpRequestHandler safeHttp,
        IConnectivityService connectivityService,
        ISessionManager sessionManager,
        IServiceProvider serviceProvider)
    {
        _logger = logger;
        _client = httpClientFactory.CreateClient("MidaTo");
        _safeHttp = safeHttp;
        _connectivityService = connectivityService;
        _sessionManager = sessionManager;

        // The caches and queues are scoped (each opens its own database contexts); this service
        // lives for the whole run, so it holds them from a scope of its own.
        var services = serviceProvider.CreateScope().ServiceProvider;
        _norriFenCacheService = services.GetService<INorriFenCacheService>();
        _listingsCacheService = services.GetService<IListingsCacheService>();
        _snomedCacheService = services.GetService<ISnomedCacheService>();
        _referralFormCacheService = services.GetService<IReferralFormCacheService>();
        _serviceDetailsCacheService = services.GetService<IServiceDetailsCacheService>();
        _organizationSettingsCacheService = services.GetService<IOrganizationSettingsCacheService>();
        _pendingReferralService = services.GetService<IPendingReferralService>();
        _pendingSignpostingService = services.GetService<IPendingSignpostingService>();
        _pendingAmplitudeEventService = services.GetService<IPendingAmplitudeEventService>();
        _pendingHealthCheckService = services.GetService<IPendingHealthCheckService>();

        _connectivityService.ConnectivityChanged += OnConnectivityChanged;
    }

    /// <summary>
    /// Back online: what was queued while offline is sent, as on start-up.
    /// </summary>
    private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        if (!e.WasOnline && e.IsNowOnline)
        {
            _ = TriggerStartupSyncAsync();
        }
    }

    /// <summary>
    /// Gives the service the clinical manager whose patient and system the insights and sync use.
    /// </summary>
    public void InitializeClinicalManager(IClinicalManager clinicalManager)
    {
        _clinicalManager = clinicalManager;
        ClinicalSystem = clinicalManager.ClinicalSystem;
    }

    /// <summary>
    /// Every later request carries this bearer token; an empty token removes it.
    /// </summary>
    public void ApplyAuthToken(string token)
    {
        _client.DefaultRequestHeaders.Authorization = string.IsNullOrEmpty(token)
            ? null
            : new AuthenticationHeaderValue("Bearer", token);
    }

    public static void ToggleJoyChatEnabledFlag(bool enabled)
    {
        enableJoyChat = enabled;
    }
}

/// <summary>
/// Answer of /insights for one patient.
/// </summary>
public class PatientInsights
{
    [JsonProperty("first_name")]
    public string FirstName { get; set; }

    [JsonProperty("last_name")]
    public string LastName { get; set; }

    [JsonProperty("nhs_number")]
    public string NHSNumber { get; set; }

    [JsonProperty("trigger_proactive_alert")]
    public bool TriggerProactiveAlert { get; set; }

    [JsonProperty("insights")]
    public List<Insight> Insights { get; set; } = new();
}

public class Insight
{
    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("content")]
    public InsightContent Content { get; set; }
}
