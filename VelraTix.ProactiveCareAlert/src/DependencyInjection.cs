/*
 * Registers the proactive care alert orchestrator, behind its interface, and the coordinator as
 * singletons, returning the collection for chaining.
 */
#nullable enable
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.ProactiveCareAlert;

public static class DependencyInjection
{
    public static IServiceCollection AddProactiveCareAlert(this IServiceCollection services)
    {
        services.AddSingleton<IProactiveCareAlertOrchestrator, ProactiveCareAlertOrchestrator>();
        services.AddSingleton<ProactiveCareAlertCoordinator>();
        return services;
    }
}
