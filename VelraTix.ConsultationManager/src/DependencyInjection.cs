using VelraTix.ConsultationManager.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.ConsultationManager;

public static class DependencyInjection
{
    public static IServiceCollection AddConsultationManager(this IServiceCollection services)
    {
        services.AddSingleton<IConsultationManager, Implementation.ConsultationManager>();
        return services;
    }
}
