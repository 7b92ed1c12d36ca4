/*
 * Builds the services layer's part of the container. It reads app settings through
 * ConfigurationManager, registers five named HTTP clients with their base addresses and timeouts,
 * then maps each services-layer interface to its implementation as a singleton, scoped or
 * transient service. Four of the clients are passed to StagingHttpEndpointGuard.Configure together
 * with one environment flag computed up front. The method only adds registrations and returns the
 * same collection, so callers can chain further setup.
 */
using VelraTix.Core.Interfaces;
using VelraTix.ProactiveCareAlert.Ports;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using System.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.Services;

/// <summary>
/// Dependency injection configuration for the services layer
/// </summary>
public static class DependencyInjection
{
    /// <summary>
    /// Registers services defined in the VelraTix.Services project.
    /// This does NOT register Data layer services or Repositories.
    /// </summary>
    /// <param name="services">The service collection to add services to</param>
    /// <returns>The service collection for chaining</returns>
    public static IServiceCollection AddVelraTixServices(this IServiceCollection services)
    {
        // The environment setting is read once, and the resulting flag is shared by every guarded
        // client below, so it reflects the value at registration time.
        bool stagingGuardApplies = StagingHttpEndpointGuard.IsRequired(ConfigurationManager.AppSettings["VelraTix.Environment"]);

        // The update client is the only named client not passed to the guard, and its five-second
        // timeout limits how long a slow update endpoint can hold a caller.
        services.AddHttpClient("UpdateVerifyClient", client =>
        {
            var updateBase = ConfigurationManager.AppSettings["Updater.Url"] ?? string.Empty;
            // A missing or empty setting leaves BaseAddress unset instead of throwing, so requests
            // on this client then need absolute URIs; a non-empty but malformed value makes new
            // Uri throw when the client is configured.
            if (!string.IsNullOrEmpty(updateBase))
            {
                client.BaseAddress = new Uri(updateBase);
            }

            client.Timeout = TimeSpan.FromSeconds(5);
        });

        // Configure receives the builder returned by AddHttpClient, so whatever it applies is
        // attached to this named client only; the endpoint kind and the shared flag are passed
        // alongside it.
        StagingHttpEndpointGuard.Configure(
            services.AddHttpClient("RisingRiskAnalyticsClient", client =>
            {
                var analyticsBase = ConfigurationManager.AppSettings["RisingRisk.AnalyticsUrl"] ?? string.Empty;
                if (!string.IsNullOrEmpty(analyticsBase))
                {
                    client.BaseAddress = new Uri(analyticsBase);
                }

                // Requests on this client get up to five minutes before HttpClient cancels them,
                // while the short-timeout clients here get 5 to 30 seconds.
                client.Timeout = TimeSpan.FromMinutes(5);
            }),
            StagingServiceEndpoint.RisingRisk,
            stagingGuardApplies);

        // The ledger client reads the same RisingRisk.AnalyticsUrl setting and passes the same
        // RisingRisk endpoint kind as the analytics client, and differs from it only in its
        // ten-second timeout.
        StagingHttpEndpointGuard.Configure(
            services.AddHttpClient("LedgerClient", client =>
            {
                var analyticsBase = ConfigurationManager.AppSettings["RisingRisk.AnalyticsUrl"] ?? string.Empty;
                if (!string.IsNullOrEmpty(analyticsBase))
                {
                    client.BaseAddress = new Uri(analyticsBase);
                }

                client.Timeout = TimeSpan.FromSeconds(10);
            }),
            StagingServiceEndpoint.RisingRisk,
            stagingGuardApplies);

        // This client is also built on RisingRisk.AnalyticsUrl, and its twenty-minute timeout is
        // the longest of the five clients.
        StagingHttpEndpointGuard.Configure(
            services.AddHttpClient("ProactiveCareAlertClient", client =>
            {
                var analyticsBase = ConfigurationManager.AppSettings["RisingRisk.AnalyticsUrl"] ?? string.Empty;
                if (!string.IsNullOrEmpty(analyticsBase))
                {
                    client.BaseAddress = new Uri(analyticsBase);
                }

                client.Timeout = TimeSpan.FromMinutes(20);
            }),
            StagingServiceEndpoint.RisingRisk,
            stagingGuardApplies);

        StagingHttpEndpointGuard.Configure(
            services.AddHttpClient("MidaTo", client =>
            {
                var midaToBase = ConfigurationManager.AppSettings["VelraTix.Url"] ?? string.Empty;
                if (!string.IsNullOrEmpty(midaToBase))
                {
                    // TrimEnd drops any trailing slashes before the API path is appended, so a
                    // setting with or without a final slash gives exactly one slash before api.
                    // The trailing slash on the result makes relative request paths resolve under
                    // velratix/ instead of replacing its last segment.
                    client.BaseAddress = new Uri(midaToBase.TrimEnd('/') + "/api/v1/velratix/");
                }

                client.Timeout = TimeSpan.FromSeconds(30);
            }),
            StagingServiceEndpoint.MidaTo,
            stagingGuardApplies);

        // TokenService is one shared instance, while TokenRefreshHandler is transient, so each
        // resolution creates a new handler object.
        services.AddSingleton<ITokenService, TokenService>();
        services.AddTransient<TokenRefreshHandler>();

        services.AddSingleton<IConnectivityService, ConnectivityService>();

        services.AddSingleton<IListingsCacheService, ListingsCacheService>();

        // Scoped registrations from here on give one instance per DI scope, unlike the singletons,
        // which live as long as the provider.
        services.AddScoped<INorriFenCacheService, NorriFenCacheService>();

        services.AddScoped<IImageCacheService, ImageCacheService>();

        services.AddScoped<IServiceDetailsCacheService, ServiceDetailsCacheService>();

        services.AddScoped<IReferralFormCacheService, ReferralFormCacheService>();

        services.AddScoped<ISnomedCacheService, SnomedCacheService>();

        services.AddScoped<IPendingReferralService, PendingReferralService>();

        services.AddScoped<IPendingSignpostingService, PendingSignpostingService>();

        services.AddScoped<IPendingAmplitudeEventService, PendingAmplitudeEventService>();

        services.AddSingleton<IOccupationService, OccupationService>();
        
        // Register Update Service
        services.AddSingleton<IUpdateService, UpdateService>();

        services.AddScoped<IOrganizationSettingsCacheService, OrganizationSettingsCacheService>();

        services.AddScoped<IPatientCacheService, PatientCacheService>();

        services.AddScoped<IUserCacheService, UserCacheService>();

        services.AddScoped<IS1ClientApiService, S1ClientApiService>();

        services.AddScoped<IPendingHealthCheckService, PendingHealthCheckService>();

        services.AddScoped<IWhatsAppService, WhatsAppService>();

        services.AddSingleton<ISafeHttpRequestHandler, SafeHttpRequestHandler>();
        
        // Register rising risk analytics service
        services.AddSingleton<IRisingRiskAnalyticsService, RisingRiskAnalyticsService>();
        
        // Register ledger service for activity tracking
        services.AddSingleton<ILedgerService, LedgerService>();

        // Register proactive care alert evaluator
        services.AddSingleton<IProactiveAlertEvaluator, ProactiveAlertEvaluator>();

        // Register MidaTo service for REST API V1 calls (VelraTix.Url)
        services.AddScoped<IMidaToService, ApiService>();

        // Register filing back queue service for pending document filings
        services.AddScoped<IFilebackQueueService, FilebackQueueService>();

        return services;
    }
}
