using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using VelraTix.Web.Runtime;
using VelraTix.Web.Supervisor;

namespace VelraTix.Tests.Web;

/// <summary>
/// One update pass of the application kind against a loopback channel that serves what the test
/// signs and packs.
/// </summary>
public sealed class UpdateEngineTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "vt-upd-" + Guid.NewGuid().ToString("N"));
    private readonly ECDsa _key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
    private readonly HttpListener _channel = new();
    private readonly Dictionary<string, byte[]> _routes = new();
    private readonly List<string> _requested = new();
    private readonly string _baseUrl;

    public UpdateEngineTests()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        _baseUrl = $"http://127.0.0.1:{port}";
        _channel.Prefixes.Add(_baseUrl + "/");
        _channel.Start();
        _ = ServeAsync();
    }

    public void Dispose()
    {
        _channel.Close();
        _key.Dispose();
        try { Directory.Delete(_root, true); } catch { }
    }

    private async Task ServeAsync()
    {
        while (_channel.IsListening)
        {
            HttpListenerContext context;
            try { context = await _channel.GetContextAsync(); }
            catch (Exception) { return; }
            var path = context.Request.Url!.AbsolutePath;
            lock (_requested) _requested.Add(path);
            if (_routes.TryGetValue(path, out var body)) await context.Response.OutputStream.WriteAsync(body);
            else context.Response.StatusCode = 404;
            context.Response.Close();
        }
    }

    /// <summary>
    /// Downloads are spread over a per-machine slot; a version whose slot here is zero is due at
    /// once.
    /// </summary>
    private static string DueVersion()
    {
        for (var patch = 0; ; patch++)
        {
            var version = $"3.0.{patch}";
            if (DownloadPacing.SlotFor(Environment.MachineName, "application", version, DownloadPacing.SpreadWindow) == TimeSpan.Zero)
                return version;
        }
    }

    /// <summary>Publishes a release whose package hash is declared as given, signed by the signer.</summary>
    private string Publish(ECDsa signer, Func<byte[], string> declaredHash)
    {
        var version = DueVersion();
        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (var entry = archive.CreateEntry("VelraTix.Web.exe").Open())
            entry.Write(Encoding.UTF8.GetBytes("web " + version));
        var package = zip.ToArray();
        var manifest = new WebRuntimeManifest
        {
            Kind = "application", Product = "VelraTix Web", Version = version, QualificationMode = true,
            PackageUrl = _baseUrl + "/packages/web.zip", PackageSha256 = declaredHash(package), PackageSize = package.Length,
            Files = [new ManifestFile { Path = "VelraTix.Web.exe", Size = 4 + version.Length, Authenticode = true, ProductIdentity = true,
                Sha256 = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("web " + version))).ToLowerInvariant() }]
        };
        var manifestBytes = Encoding.UTF8.GetBytes(manifest.ToJson());
        var signature = new ManifestSignature { KeyId = "test-1", Signature = Convert.ToBase64String(signer.SignData(manifestBytes, HashAlgorithmName.SHA256)) };
        _routes["/application/latest.json"] = Encoding.UTF8.GetBytes(new WebRuntimeReleasePointer { Version = version }.ToJson());
        _routes[$"/application/manifests/{version}/manifest.json"] = manifestBytes;
        _routes[$"/application/manifests/{version}/manifest.json.sig"] = Encoding.UTF8.GetBytes(signature.ToJson());
        _routes["/packages/web.zip"] = package;
        return version;
    }

    private async Task<UpdateResult> RunPassAsync()
    {
        var trust = new TrustRootRegistry();
        trust.TryAddKey("test-1", _key.ExportSubjectPublicKeyInfoPem());
        var paths = new WebRuntimePaths(_root);
        var previous = Environment.GetEnvironmentVariable(UpdateEngine.ChannelUrlVariable);
        Environment.SetEnvironmentVariable(UpdateEngine.ChannelUrlVariable, _baseUrl);
        UpdateEngine engine;
        try
        {
            engine = new UpdateEngine(paths, new GenerationStore(paths), trust, (_, _, _) => { },
                (_, _, _, _) => Task.FromResult(CandidateQualificationOutcome.Qualified()));
        }
        finally
        {
            Environment.SetEnvironmentVariable(UpdateEngine.ChannelUrlVariable, previous);
        }
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        return (await engine.RunOnePassAsync(http, "application", CancellationToken.None)).Result;
    }

    [Fact]
    public async Task ManifestSignedByAnUnknownKeyIsRefusedBeforeDownload()
    {
        using var stranger = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        Publish(stranger, package => Convert.ToHexString(SHA256.HashData(package)).ToLowerInvariant());

        Assert.Equal(UpdateResult.ManifestUnverified, await RunPassAsync());
        Assert.DoesNotContain("/packages/web.zip", _requested);
    }

    [Fact]
    public async Task PackageWhoseHashDiffersFromTheSignedManifestIsRefused()
    {
        var version = Publish(_key, package => new string('0', 64));

        Assert.Equal(UpdateResult.PackageHashMismatch, await RunPassAsync());
        Assert.Contains("/packages/web.zip", _requested);
        Assert.False(Directory.Exists(new WebRuntimePaths(_root).GenerationDirectory("application", version)));
        Assert.Empty(Directory.GetDirectories(new WebRuntimePaths(_root).Staging));
    }
}
