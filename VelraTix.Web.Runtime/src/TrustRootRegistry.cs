/*
 * Holds ECDSA public keys by key id and checks manifest signatures against them. LoadEmbedded
 * reads each embedded .pem resource in the assembly and derives the key id from the resource name.
 * TryAddKey skips empty text, text containing the unprovisioned marker and PEM that fails to
 * import. Verify returns a TrustVerdict, and it reports an empty registry before it looks at the
 * signature.
 */
using System.Security.Cryptography;

namespace VelraTix.Web.Runtime;

public sealed class TrustRootRegistry
{
    private readonly Dictionary<string, ECDsa> _keys = new();

    public const string UnprovisionedMarker = "UNPROVISIONED";

    public bool IsProvisioned => _keys.Count > 0;

    public IReadOnlyCollection<string> KeyIds => _keys.Keys;

    public static TrustRootRegistry LoadEmbedded()
    {
        var registry = new TrustRootRegistry();
        var assembly = typeof(TrustRootRegistry).Assembly;
        foreach (var name in assembly.GetManifestResourceNames())
        {
            if (!name.EndsWith(".pem", StringComparison.OrdinalIgnoreCase)) continue;
            using var resource = assembly.GetManifestResourceStream(name);
            if (resource is null) continue;
            using var reader = new StreamReader(resource);
            var pem = reader.ReadToEnd();
            var parts = name.Split('.');
            // The key id is the second-to-last dot-separated segment, so
            // "Assets.Keys.release-1.pem" yields "release-1".
            var keyId = parts.Length >= 2 ? parts[^2] : name;
            registry.TryAddKey(keyId, pem);
        }
        return registry;
    }

    public bool TryAddKey(string keyId, string pem)
    {
        if (string.IsNullOrWhiteSpace(pem) || pem.Contains(UnprovisionedMarker, StringComparison.Ordinal))
            return false;
        try
        {
            var ecdsa = ECDsa.Create();
            ecdsa.ImportFromPem(pem.AsSpan());
            // Indexer assignment means a later key with the same id replaces the earlier one.
            _keys[keyId] = ecdsa;
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public TrustVerdict Verify(byte[] manifestBytes, ManifestSignature signature)
    {
        // The order of these checks decides which verdict is reported when several problems apply:
        // unprovisioned, then missing fields, algorithm, unknown key id, bad base64, and finally
        // the signature itself.
        if (!IsProvisioned) return TrustVerdict.TrustRootUnprovisioned;
        if (signature is null || string.IsNullOrEmpty(signature.KeyId) || string.IsNullOrEmpty(signature.Signature))
            return TrustVerdict.SignatureMissing;
        if (!string.Equals(signature.Algorithm, "ECDSA_P256_SHA256", StringComparison.Ordinal))
            return TrustVerdict.AlgorithmRejected;
        if (!_keys.TryGetValue(signature.KeyId, out var key))
            return TrustVerdict.UnknownKeyId;
        byte[] sig;
        try { sig = Convert.FromBase64String(signature.Signature); }
        catch (FormatException) { return TrustVerdict.SignatureInvalid; }
        try
        {
            // Hashes the manifest with SHA-256 and expects the fixed-size r||s signature form that
            // ECDsa.VerifyData uses by default.
            return key.VerifyData(manifestBytes, sig, HashAlgorithmName.SHA256) ? TrustVerdict.Trusted : TrustVerdict.SignatureInvalid;
        }
        catch (CryptographicException)
        {
            return TrustVerdict.SignatureInvalid;
        }
    }
}
