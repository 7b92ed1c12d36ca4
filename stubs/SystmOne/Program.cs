// Stands in for the SystmOne desktop client's local integration API: a loopback TCP server that
// answers ClientIntegrationRequest documents from the patient record files in a data folder.
// Usage: dotnet run --project stubs/SystmOne -- <port> <dataDir>
namespace Stubs.SystmOne;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 2 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("usage: SystmOne.Stub <port> <dataDir>");
            return 2;
        }

        var server = new SystmOneServer();
        server.Start(port, args[1]);
        Console.WriteLine($"SystmOne stand-in listening on 127.0.0.1:{server.Port}, records in {Path.GetFullPath(args[1])}");

        var stopped = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; stopped.Set(); };
        AppDomain.CurrentDomain.ProcessExit += (_, _) => stopped.Set();
        stopped.Wait();
        server.Stop();
        return 0;
    }
}
