/*
 * Registers session and clinical managers as singletons, so each service provider builds one of
 * each.
 */
using VelraTix.Core.Models;
using VelraTix.SessionManager.Implementation;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Interfaces;

namespace VelraTix.SessionManager;

public static class DependencyInjection
{
    public static IServiceCollection AddSessionManager(this IServiceCollection services, CommandLineArgs? args = null)
    {
        services.AddSingleton<ISessionManager, Implementation.SessionManager>();
        // The factory captures args, null when omitted, and passes every registered IApiService
        // plus the provider itself.
        services.AddSingleton<IClinicalManager>(c => new ClinicalManager(c.GetServices<IApiService>(), c, c.GetRequiredService<ILogger<ClinicalManager>>(), args));
        return services;
    }
}
