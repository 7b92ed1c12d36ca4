using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.ClinicalObserver.Internal;
using VelraTix.ClinicalObserver.Internal.Ocr;

namespace VelraTix.ClinicalObserver
{
    /// <summary>
    /// Registration, start and stop of the clinical observer for the app's composition root.
    /// </summary>
    public static class ClinicalObserverServiceCollectionExtensions
    {
        public static IServiceCollection AddClinicalObserver(this IServiceCollection services, Action<ClinicalObserverOptions>? configure = null)
        {
            var options = new ClinicalObserverOptions();
            configure?.Invoke(options);
            services.AddSingleton(options);
            services.AddSingleton<IClinicalObserver>(provider => new ClinicalObserverEngine(
                options,
                new NullBannerOcr(),
                (ILogger)provider.GetService<ILogger<ClinicalObserverEngine>>() ?? NullLogger.Instance));
            return services;
        }

        /// <summary>
        /// Registers the diagnostic snapshot service over the registered observer.
        /// </summary>
        public static IServiceCollection AddDiagnosticSnapshots(this IServiceCollection services, Action<DiagnosticSnapshotOptions>? configure = null)
        {
            var options = new DiagnosticSnapshotOptions();
            configure?.Invoke(options);
            services.AddSingleton(options);
            services.AddSingleton<IDiagnosticSnapshotService>(provider => new DiagnosticSnapshotService(
                provider.GetRequiredService<IClinicalObserver>(),
                options,
                provider.GetService<ILogger<DiagnosticSnapshotService>>() ?? NullLogger<DiagnosticSnapshotService>.Instance));
            return services;
        }

        public static IClinicalObserver StartClinicalObserver(this IServiceProvider serviceProvider)
        {
            var observer = serviceProvider.GetRequiredService<IClinicalObserver>();
            observer.Start();
            return observer;
        }

        public static void StopClinicalObserver(this IServiceProvider serviceProvider)
        {
            serviceProvider.GetService<IClinicalObserver>()?.Stop();
        }
    }
}
