using System.Configuration;
using VelraTix.AIService.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.AIService.Implementation;

public static class DependencyInjection
{
    /// <summary>
    /// Registers the "JesterClient" the AI service posts through, based at the "Jester.Url" app
    /// setting, and the service itself.
    /// </summary>
    public static IServiceCollection AddAIService(this IServiceCollection services)
    {
        services.AddHttpClient("JesterClient", client =>
        {
            var jesterBase = ConfigurationManager.AppSettings["Jester.Url"] ?? string.Empty;
            if (!string.IsNullOrEmpty(jesterBase))
            {
                client.BaseAddress = new Uri(jesterBase);
            }

            client.Timeout = TimeSpan.FromMinutes(2);
        });
        services.AddSingleton<IAIService, JesterAIService>();
        return services;
    }
}
