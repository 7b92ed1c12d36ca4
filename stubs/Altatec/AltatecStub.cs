// Stands in for the Altatec clinical system's interop service (HTTPS SOAP) and its frame channel
// (loopback TCP), so VelraTix.Altatec can run against this machine only.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Stubs.Altatec;

/// <summary>
/// A running stand-in: the HTTPS interop endpoints on 127.0.0.1 and the frame channel beside them.
/// Every stand-in in one process serves the same self-signed certificate, so a process that trusts
/// it once (SSL_CERT_FILE) trusts every stand-in it starts.
/// </summary>
public sealed class AltatecStub : IAsyncDisposable, IDisposable
{
    private static readonly Lazy<X509Certificate2> SharedCertificate = new(CreateCertificate);

    private readonly WebApplication _web;
    private readonly FrameChannel _frame;

    private AltatecStub(WebApplication web, FrameChannel frame, int httpsPort)
    {
        _web = web;
        _frame = frame;
        HttpsPort = httpsPort;
    }

    public int HttpsPort { get; }

    public int FramePort => _frame.Port;

    /// <summary>The value for the client's <c>Altatec.Address</c> setting.</summary>
    public string Address => $"127.0.0.1:{HttpsPort}";

    /// <summary>The certificate the HTTPS endpoint presents, PEM-encoded.</summary>
    public static string CertificatePem => SharedCertificate.Value.ExportCertificatePem() + "\n";

    /// <summary>Writes <see cref="CertificatePem"/> to a file a process can trust (e.g. SSL_CERT_FILE).</summary>
    public static void WritePem(string path) => File.WriteAllText(path, CertificatePem);

    /// <summary>
    /// Starts both channels over the records in <paramref name="dataDir"/>. A port of 0 takes a
    /// free one; the ports taken are on <see cref="HttpsPort"/> and <see cref="FramePort"/>.
    /// </summary>
    public static AltatecStub Start(int httpsPort, int framePort, string dataDir)
    {
        var store = new PracticeStore(dataDir);
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(k =>
            k.Listen(IPAddress.Loopback, httpsPort, o => o.UseHttps(SharedCertificate.Value)));
        var web = builder.Build();
        InteropService.Map(web, store);
        web.StartAsync().GetAwaiter().GetResult();

        var bound = web.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!
            .Addresses.Select(a => new Uri(a).Port).First();
        var frame = FrameChannel.Start(framePort, store);
        return new AltatecStub(web, frame, bound);
    }

    public async Task StopAsync()
    {
        _frame.Stop();
        await _web.StopAsync();
        await _web.DisposeAsync();
    }

    public ValueTask DisposeAsync() => new(StopAsync());

    public void Dispose() => StopAsync().GetAwaiter().GetResult();

    private static X509Certificate2 CreateCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var san = new SubjectAlternativeNameBuilder();
        san.AddIpAddress(IPAddress.Loopback);
        san.AddDnsName("localhost");
        request.CertificateExtensions.Add(san.Build());
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        // Re-imported from PFX so the private key is usable by SslStream on every platform.
        return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
    }
}
