using System.Security.Cryptography;
using System.Text;
using VelraTix.Web.Runtime;

namespace VelraTix.Tests.Web;

public sealed class GenerationStoreTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "vt-gen-" + Guid.NewGuid().ToString("N"));
    private readonly ECDsa _key = ECDsa.Create(ECCurve.NamedCurves.nistP256);

    public void Dispose()
    {
        _key.Dispose();
        try { Directory.Delete(_root, true); } catch { }
    }

    /// <summary>A candidate folder with one file, its manifest and the manifest's signature.</summary>
    private string SignedCandidate(string version, ECDsa signer)
    {
        var candidate = Path.Combine(_root, "candidate-" + version);
        Directory.CreateDirectory(candidate);
        var exe = Path.Combine(candidate, "VelraTix.Web.exe");
        File.WriteAllText(exe, "web " + version);
        var manifest = new WebRuntimeManifest
        {
            Kind = "application", Product = "VelraTix Web", Version = version, QualificationMode = true,
            Files = [new ManifestFile { Path = "VelraTix.Web.exe", Sha256 = PackageVerifier.ComputeSha256(exe),
                Size = new FileInfo(exe).Length, Authenticode = true, ProductIdentity = true }]
        };
        var bytes = Encoding.UTF8.GetBytes(manifest.ToJson());
        var signature = new ManifestSignature { KeyId = "test-1", Signature = Convert.ToBase64String(signer.SignData(bytes, HashAlgorithmName.SHA256)) };
        SignedTakeoverManifestReceipt.Write(candidate, bytes, Encoding.UTF8.GetBytes(signature.ToJson()));
        return candidate;
    }

    [Fact]
    public void InstallActivateAndRollBackASignedGeneration()
    {
        var trust = new TrustRootRegistry();
        Assert.True(trust.TryAddKey("test-1", _key.ExportSubjectPublicKeyInfoPem()));
        var paths = new WebRuntimePaths(_root);
        var store = new GenerationStore(paths);

        var first = store.Install("application", "1.0.0", SignedCandidate("1.0.0", _key));
        store.Activate("application", "1.0.0");
        var second = store.Install("application", "1.1.0", SignedCandidate("1.1.0", _key));
        store.Activate("application", "1.1.0");

        Assert.True(File.Exists(Path.Combine(second, ".complete")));
        Assert.Equal("1.1.0", SignedTakeoverManifestReceipt.TryReadAndVerify(second, trust)?.Version);
        var active = ActivePointer.TryRead(paths.AppPointer, out _);
        Assert.Equal(("1.1.0", "1.0.0"), (active.Version, active.PreviousVersion));

        Assert.True(store.TryRollback("application", "1.1.0", out var rolledBackTo));
        Assert.Equal("1.0.0", rolledBackTo);
        Assert.Equal("1.0.0", ActivePointer.TryRead(paths.AppPointer, out _).Version);
        Assert.Equal("1.0.0", SignedTakeoverManifestReceipt.TryReadAndVerify(first, trust)?.Version);
        // A rollback for a generation no longer active changes nothing.
        Assert.False(store.TryRollback("application", "1.1.0", out _));
    }
}
