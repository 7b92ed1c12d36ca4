using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.ClinicalObserver;

namespace VelraTix.Tests.Observer;

public class ClinicalObserverEngineTests
{
    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static async Task<ClinicalSystemInstance> WaitForAsync(IClinicalObserver observer, Func<ClinicalSystemInstance, bool> condition)
    {
        for (var i = 0; i < 100; i++)
        {
            if (observer.Instances.FirstOrDefault(condition) is { } instance)
                return instance;
            await Task.Delay(50);
        }
        throw new TimeoutException("The observer never reported the expected instance.");
    }

    [Fact]
    public async Task Reports_the_SystmOne_port_reachable_while_it_listens_and_unreachable_after_it_stops()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;

        var services = new ServiceCollection().AddClinicalObserver(options =>
        {
            options.SystmOneApiPort = port;
            options.AltatecApiPort = FreePort();
            options.ProcessPollInterval = TimeSpan.FromMilliseconds(50);
        }).BuildServiceProvider();
        var observer = services.StartClinicalObserver();
        var changes = new List<ApiReachabilityChangedEventArgs>();
        observer.ApiReachabilityChanged += (_, e) => { lock (changes) changes.Add(e); };
        try
        {
            var reachable = await WaitForAsync(observer, i => i.System == ClinicalSystem.SystmOne && i.IsApiReachable == true);
            Assert.Equal(Environment.ProcessId, reachable.ProcessId);
            Assert.DoesNotContain(observer.Instances, i => i.System == ClinicalSystem.Altatec);

            listener.Stop();
            var unreachable = await WaitForAsync(observer, i => i.System == ClinicalSystem.SystmOne && i.IsApiReachable == false);
            Assert.Equal(reachable.Id, unreachable.Id);
            lock (changes)
                Assert.Contains(changes, e => e.Previous.IsApiReachable == true && e.Current.IsApiReachable == false);
        }
        finally
        {
            listener.Stop();
            services.StopClinicalObserver();
        }
    }
}
