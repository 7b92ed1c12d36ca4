/*
 * Registers the ALTATEC integration in a service collection, building one shared settings object
 * from App.config appSettings and the caller's version string. The supplier id and address are
 * required, while the frame port is optional. A previously bound database key is restored into the
 * settings before the services are registered as singletons or scoped.
 */
using System;
using System.Configuration;
using System.IO;
using VelraTix.Altatec.Bridge;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;
using VelraTix.Altatec.Utils;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.Altatec;

public static class DependencyInjection
{
    public static IServiceCollection AddAltatec(this IServiceCollection services, string altatecVersion)
    {
        // A missing key throws at registration, and a supplier id that is not a GUID makes
        // Guid.Parse throw FormatException.
        var productId = ConfigurationManager.AppSettings["Altatec.SupplierId"]
            ?? throw new InvalidOperationException("App.config missing 'Altatec.SupplierId'");
        var address = ConfigurationManager.AppSettings["Altatec.Address"]
            ?? throw new InvalidOperationException("App.config missing 'Altatec.Address'");
        var framePort = ConfigurationManager.AppSettings["Altatec.FramePort"];

        var settings = new AltatecSettings
        {
            Address = address!,
            ProductId = Guid.Parse(productId),
            ConfiguredAddress = address!,
            ConfiguredProductId = Guid.Parse(productId),
            AltatecVersion = altatecVersion
        };

        // A missing or non-numeric port leaves FramePort at its default.
        if (int.TryParse(framePort, out var parsedPort))
        {
            settings.FramePort = parsedPort;
        }

        // Restore the previously bound CDB / key so the first request after a
        // restart uses the right connection, provided its activation file exists.
        var productKey = $"{settings.ProductId:D}".ToLower();
        // The lookup key is the product GUID in D format, lowercased. Restoring needs both a
        // stored binding and its activation file; otherwise the database fields and IsActivated
        // are not set here.
        if (Utilities.TryLoadBoundCdb(productKey, out var boundKey)
            && File.Exists(Utilities.ActivationFilePath(productKey, boundKey.ToString())))
        {
            settings.DatabaseKey = boundKey;
            settings.DatabaseCode = boundKey.ToString();
            settings.IsActivated = true;
        }

        services.AddSingleton(settings);
        services.AddSingleton<IAltatecEventsNotifier, AltatecEventsNotifier>();
        services.AddSingleton<IAltatecFrameClient, AltatecFrameClient>();
        services.AddSingleton<IAltatecInteropClient, AltatecInteropClient>();
        // Repository, service, reader and dispatch types are scoped, so each scope gets its own
        // instances over the shared singleton settings and clients.
        services.AddScoped<IAltatecRepository, AltatecRepository>();
        services.AddScoped<IAltatecService, AltatecService>();
        services.AddScoped<IAltatecClinicalRecordReader, AltatecClinicalRecordReader>();
        services.AddScoped<IAltatecDispatchApi, AltatecDispatchApi>();
        services.AddScoped<AltatecDispatchApiDispatcher>();

        return services;
    }
}
