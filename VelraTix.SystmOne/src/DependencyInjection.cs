using VelraTix.SystmOne.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace VelraTix.SystmOne;

/// <summary>
/// Extension methods for registering SystmOne services.
/// </summary>
public static class DependencyInjection
{
   /// <summary>
   /// Adds SystmOne services to the service collection using options read from the application settings.
   /// Registrations: IS1EventsNotifier, IS1Client, IS1ClinicalRecordReader
   /// </summary>
   /// <param name="appSettings">The settings to read; the application's appSettings when null.</param>
   public static IServiceCollection AddSystmOne(
      this IServiceCollection services,
      NameValueCollection appSettings = null)
   {
      // This is a singleton, so the client built below and every other consumer share one notifier
      // instance.
      services.AddSingleton<IS1EventsNotifier, S1EventsNotifier>();
      // The factory runs on the first resolution of IS1Client, not here, so settings are read then
      // and only once.
      services.AddSingleton<IS1Client>(sp =>
      {
         appSettings ??= ConfigurationManager.AppSettings;
         var host = appSettings["SystmOne:Host"] ?? "127.0.0.1";
         // A missing or non-integer setting falls back to the default; any value that parses is
         // used as is.
         var port = int.TryParse(appSettings["SystmOne:Port"], out var p) ? p : 40700;
         var maxConnections = int.TryParse(appSettings["SystmOne:MaxConnections"], out var mc) ? mc : 5;
         var maxRetries = int.TryParse(appSettings["SystmOne:MaxRetries"], out var mr) ? mr : 3;
         // This is in seconds and the next line is in minutes, so the default 180 becomes a
         // three-minute request timeout.
         var requestTimeoutSeconds = int.TryParse(appSettings["SystmOne:RequestTimeoutSeconds"], out var rt) ? rt : 180;
         var idleTimeoutMinutes = int.TryParse(appSettings["SystmOne:ConnectionIdleTimeoutMinutes"], out var it) ? it : 5;

         var options = new S1ClientOptions
         {
            Host = host,
            Port = port,
            MaxConnections = maxConnections,
            MaxRetries = maxRetries,
            RequestTimeout = TimeSpan.FromSeconds(requestTimeoutSeconds),
            ConnectionIdleTimeout = TimeSpan.FromMinutes(idleTimeoutMinutes)
         };

         return new S1Client(
             transport: null,
             options: options,
             eventsNotifier: sp.GetService<IS1EventsNotifier>());
      });
      services.AddSingleton<IS1ClinicalRecordReader, S1ClinicalRecordReader>();

      return services;
   }

   /// <summary>
   /// Adds SystmOne services with custom configuration options.
   /// </summary>
   public static IServiceCollection AddSystmOne(
           this IServiceCollection services,
           Action<S1ClientOptions> configureOptions)
   {
      services.AddSingleton<IS1Client>(sp =>
      {
         var options = new S1ClientOptions();
         // This is called once, at the first resolution of the singleton, not at registration.
         configureOptions(options);
         return new S1Client(null, options, null);
      });

      return services;
   }

   /// <summary>
   /// Registers a client that uses a specific transport implementation.
   /// </summary>
   public static IServiceCollection AddSystmOneWithTransport(
       this IServiceCollection services,
       IS1Transport transport)
   {
      services.AddSingleton<IS1Client>(sp =>
      {
         return new S1Client(transport, null, null);
      });

      return services;
   }
}
