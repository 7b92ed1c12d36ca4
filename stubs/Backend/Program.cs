// Stand-in for the MidaTo backend, rising-risk analytics, HTTP and gRPC broker, AI summariser, WhatsApp
// signposting and Pebble chat, and updater.
// Usage: Backend.Stub <port> [--grpc <port>] [--data <file>]
using VelraTix.Stubs.Backend;

int? grpcPort = null;
string? dataFile = null;
for (var i = 1; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--grpc" && int.TryParse(args[i + 1], out var g)) grpcPort = g;
    else if (args[i] == "--data") dataFile = Path.GetFullPath(args[i + 1]);
}

if (args.Length < 1 || !int.TryParse(args[0], out var port))
{
    Console.Error.WriteLine("usage: Backend.Stub <port> [--grpc <port>] [--data <file>]");
    return 2;
}

var app = BackendStub.Start(port, dataFile, grpcPort);
Console.WriteLine($"Backend stub listening on {string.Join(", ", app.Urls)}");
app.WaitForShutdown();
return 0;
