// Stand-in for the MidaTo backend, the rising-risk analytics API, the HTTP and gRPC broker, the AI
// summariser, the WhatsApp signposting and Pebble chat services and the updater: one ASP.NET Core server on 127.0.0.1 over the data set in backend-data.json.
// The MidaTo WebSocket (/ws) the desktop joins for file-back requests is served here too (SocketRoutes).
using System.Net;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace VelraTix.Stubs.Backend;

public static class BackendStub
{
    /// <summary>
    /// Starts the server: HTTP on 127.0.0.1:<paramref name="port"/> and, when <paramref name="grpcPort"/> is
    /// given, the gRPC broker on 127.0.0.1:<paramref name="grpcPort"/> (HTTP/2 without TLS, as the client's
    /// http:// address needs). Port 0 picks a free port; <c>app.Urls</c> lists the HTTP address first.
    /// The data set is <paramref name="dataFile"/>, by default the backend-data.json beside the assembly.
    /// Stop it with StopAsync/DisposeAsync.
    /// </summary>
    public static WebApplication Start(int port, string? dataFile = null, int? grpcPort = null)
    {
        var store = new StubStore(dataFile ?? Path.Combine(AppContext.BaseDirectory, "backend-data.json"));
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.ConfigureKestrel(k =>
        {
            k.Listen(IPAddress.Loopback, port);
            if (grpcPort != null) k.Listen(IPAddress.Loopback, grpcPort.Value, o => o.Protocols = HttpProtocols.Http2);
        });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSingleton(store);
        builder.Services.AddGrpc();

        var app = builder.Build();
        MidaToRoutes.Map(app, store);
        AnalyticsRoutes.Map(app, store);
        RisingRiskRoutes.Map(app, store);
        ChatRoutes.Map(app, store);
        BrokerRoutes.Map(app, store);
        AiRoutes.Map(app, store);
        OtherRoutes.Map(app, store);
        SocketRoutes.Map(app);
        if (grpcPort != null) app.MapGrpcService<JoyBrokerStub>();
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }
}
