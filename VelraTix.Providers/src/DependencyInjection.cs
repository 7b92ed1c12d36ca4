using VelraTix.Providers.Implementation;
using VelraTix.Providers.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.Providers
{
    public static class DependencyInjection
    {
        public static IServiceCollection AddProviderServices(this IServiceCollection services)
        {
            // One shared instance is registered, so all callers use the same telemetry client,
            // context and event subscription for the life of the container.
            services.AddSingleton<IApplicationInsightsProvider, ApplicationInsightsProvider>();

            // Referrals and signposts from the proactive alert go to MidaTo through the named
            // "MidaTo" client.
            services.AddHttpClient();
            services.AddSingleton<IRisingRiskProvider, RisingRiskProvider>();

            return services;
        }
    }
}
