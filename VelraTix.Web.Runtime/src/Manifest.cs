/*
 * JSON data contracts for release metadata: a pointer naming a release version, a package manifest
 * with per-file hashes and sizes, and a detached signature. Each type serializes with its own
 * identical options, which omit null properties and indent output. FromJson returns null for
 * malformed JSON instead of throwing; other exceptions still propagate. Properties carry explicit
 * camelCase JSON names, so the wire format does not follow the C# property names.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Runtime;

public sealed class WebRuntimeReleasePointer
{
    /// <summary>
    /// Omitting nulls means optional fields such as a missing version string are left out of the
    /// JSON instead of being written as null.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true
    };

    /// <summary>
    /// Non-nullable, so the schema number is always written; it defaults to 1 when absent from the
    /// input.
    /// </summary>
    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("version")]
    public string Version { get; set; } = string.Empty;

    public string ToJson() => JsonSerializer.Serialize(this, SerializerOptions);

    /// <summary>
    /// Only JsonException is caught; a JSON literal null also yields null.
    /// </summary>
    public static WebRuntimeReleasePointer? FromJson(string json)
    {
        try
        {
            return JsonSerializer.Deserialize<WebRuntimeReleasePointer>(json, SerializerOptions);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

public sealed class WebRuntimeManifest
{
    /// <summary>
    /// GenerationStore compares kinds against this same "supervisor" string.
    /// </summary>
    public const string SupervisorKind = "supervisor";
    public const string ApplicationKind = "application";
    public const string ExpectedProduct = "VelraTix Web";

    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true
    };

    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("channel")]
    public string Channel { get; set; } = string.Empty;

    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("product")]
    public string Product { get; set; } = string.Empty;

    [JsonPropertyName("version")]
    public string Version { get; set; } = string.Empty;

    /// <summary>
    /// The protocol range defaults to 1 through 1 when the JSON leaves it out.
    /// </summary>
    [JsonPropertyName("protocolMin")]
    public int ProtocolMin { get; set; } = 1;

    [JsonPropertyName("protocolMax")]
    public int ProtocolMax { get; set; } = 1;

    [JsonPropertyName("minPlanAVersion")]
    public string? MinPlanAVersion { get; set; }

    [JsonPropertyName("packageUrl")]
    public string PackageUrl { get; set; } = string.Empty;

    [JsonPropertyName("packageSha256")]
    public string PackageSha256 { get; set; } = string.Empty;

    /// <summary>
    /// Stays an empty list if the JSON has no "files" property.
    /// </summary>
    [JsonPropertyName("files")]
    public List<ManifestFile> Files { get; set; } = [];

    [JsonPropertyName("qualificationMode")]
    public bool QualificationMode { get; set; }

    [JsonPropertyName("startupTakeoverCapable")]
    public bool StartupTakeoverCapable { get; set; }

    [JsonPropertyName("startupTakeoverAudience")]
    public List<string>? StartupTakeoverAudience { get; set; }

    [JsonPropertyName("sourceCommit")]
    public string? SourceCommit { get; set; }

    [JsonPropertyName("sourceTree")]
    public string? SourceTree { get; set; }

    [JsonPropertyName("qualificationSha256")]
    public string? QualificationSha256 { get; set; }

    /// <summary>
    /// Defaults to 0 when absent.
    /// </summary>
    [JsonPropertyName("packageSize")]
    public long PackageSize { get; set; }

    public string ToJson() => JsonSerializer.Serialize(this, SerializerOptions);

    public static WebRuntimeManifest? FromJson(string json)
    {
        try
        {
            return JsonSerializer.Deserialize<WebRuntimeManifest>(json, SerializerOptions);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

public sealed class ManifestFile
{
    [JsonPropertyName("path")]
    public string Path { get; set; } = string.Empty;

    [JsonPropertyName("sha256")]
    public string Sha256 { get; set; } = string.Empty;

    [JsonPropertyName("size")]
    public long Size { get; set; }

    [JsonPropertyName("authenticode")]
    public bool Authenticode { get; set; }

    /// <summary>
    /// Nullable, so an unset value is omitted on output and stays distinct from false.
    /// </summary>
    [JsonPropertyName("productIdentity")]
    public bool? ProductIdentity { get; set; }

    [JsonPropertyName("exactHashOnly")]
    public bool ExactHashOnly { get; set; }
}

public sealed class ManifestSignature
{
    public const string EcdsaP256Sha256 = "ECDSA_P256_SHA256";
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true
    };

    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("keyId")]
    public string KeyId { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to the only algorithm constant defined here.
    /// </summary>
    [JsonPropertyName("algorithm")]
    public string Algorithm { get; set; } = EcdsaP256Sha256;

    [JsonPropertyName("signature")]
    public string Signature { get; set; } = string.Empty;

    public string ToJson() => JsonSerializer.Serialize(this, SerializerOptions);

    /// <summary>
    /// Returns null on malformed JSON, like the other FromJson methods.
    /// </summary>
    public static ManifestSignature? FromJson(string json)
    {
        try
        {
            return JsonSerializer.Deserialize<ManifestSignature>(json, SerializerOptions);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
