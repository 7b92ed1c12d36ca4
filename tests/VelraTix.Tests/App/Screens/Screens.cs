using Microsoft.Extensions.DependencyInjection;
using VelraTix.PlatformServices;
using VelraTix.Providers.Implementation;
using VelraTix.Providers.Interfaces;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using VelraTix.Tests.Services;
using VelraTix.ViewModels;

namespace VelraTix.Tests.App;

/// <summary>
/// What the referral, signposting, listings and health check screens take, registered as
/// App.ConfigureServices registers it, over the 016 services (ServicesHost) and the backend stand-in,
/// whose address MidaToService and the postcode look-up read from VelraTix.Url and Postcodes.Url.
/// ReferralsVM, SignpostingVM and ListingsVM themselves take IWindowService (WPF windows) and
/// ReferralsVM a DispatcherTimer, and HealthCheckWindow is a window, so they cannot be built off
/// Windows: their tests go through what they call.
/// </summary>
internal static class Screens
{
    public static ServicesHost Start()
    {
        var host = new ServicesHost(s => s
            .AddSingleton<MidaToService>()
            .AddSingleton<IHealthCheckProvider, HealthCheckProvider>()
            .AddTransient<IListingsService, ListingsService>()
            .AddTransient<SnomedCodeSelectorVM>()
            .AddTransient<FilterVm>());
        SystmOneStandIn.SetAppSettings(("VelraTix.Url", host.BackendUrl), ("Postcodes.Url", host.BackendUrl));
        return host;
    }
}
