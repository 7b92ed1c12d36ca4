using VelraTix.SharedPlatformLibrary.RisingRisk;
using VelraTix.SharedPlatformLibrary.OpportunitiesView;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.SharedPlatformLibrary.Notifications;
using VelraTix.SharedPlatformLibrary.FilebackQueue.ViewModels;
using VelraTix.SharedPlatformLibrary.FilebackQueue;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace VelraTix.SharedPlatformLibrary
{
    public static class DependencyInjection
    {
        /// <summary>
        /// Singleton, so every consumer shares one tray notification service.
        /// </summary>
        public static IServiceCollection AddNotifications(this IServiceCollection services)
        {
            services.AddSingleton<ITrayNotificationService, TrayNotificationService>();
            return services;
        }

        public static IServiceCollection AddAltatecAppointmentBook(this IServiceCollection services)
        {
            services.AddSingleton<ProactiveCare.AltatecAppointmentBookService>();
            return services;
        }

        /// <summary>
        /// Views and their view models are transient, so each resolve gives a fresh window. The
        /// coordinator and payload store are singletons, so state is shared across those windows.
        /// Calling this twice adds duplicate registrations, and the last one wins on a single
        /// resolve.
        /// </summary>
        public static IServiceCollection AddRisingRisk(this IServiceCollection services)
        {
            services.AddTransient<RisingRisk.ViewModels.ProactiveAlertWebViewModel>();
            services.AddTransient<VelraTixView.VelraTixWebViewModel>();
            services.AddTransient<VelraTixView.ExternalReferralWebViewModel>();
            services.AddTransient<RisingRisk.ProactiveAlertWebView>();
            services.AddTransient<OpportunitiesWebView>();
            services.AddTransient<VelraTixView.VelraTixWebView>();
            services.AddTransient<VelraTixView.ExternalReferralWebView>();
            services.AddSingleton<VelraTixView.IExternalReferralCoordinator, VelraTixView.ExternalReferralCoordinator>();
            services.AddSingleton<IProactiveAlertPayloadStore, ProactiveAlertPayloadStore>();
            return services;
        }

        /// <summary>
        /// Singleton, so the recording window, the waiting window and the settings menu share one
        /// recorder.
        /// </summary>
        public static IServiceCollection AddConsultationRecorder(this IServiceCollection services)
        {
            services.AddSingleton<ConsultationRecorder.Interfaces.IConsultationRecorderService, ConsultationRecorder.ConsultationRecorderService>();
            return services;
        }

        public static IServiceCollection AddDiagnostics(this IServiceCollection services)
        {
            services.AddSingleton<Diagnostics.IBridgeFlowLogger, Diagnostics.FileBridgeFlowLogger>();
            return services;
        }

        /// <summary>
        /// Both are transient, so each queue window gets its own view model.
        /// </summary>
        public static IServiceCollection AddFilebackQueue(this IServiceCollection services)
        {
            services.AddTransient<FilebackQueueWebViewModel>();
            services.AddTransient<FilebackQueueWebView>();
            return services;
        }
    }
}
