/*
 * Checks a staged generation directory against its manifest without running anything in it, and
 * reads and writes the side files that record takeover trust. Verify checks the manifest header
 * first. It then compares the manifest's file list with the files on disk in both directions,
 * checks each file's size, hash and signature policy through the injected IAuthenticodeVerifier,
 * and finally requires a signed entry point for the manifest's kind.
 * HasValidStartupTakeoverContract is shared by Verify and the signed receipt reader, and
 * AudienceAdmits matches a machine hash against an audience list of the same form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Runtime;

/// <summary>
/// Verifies a candidate generation against its manifest.
/// This verifier checks product, kind, startup takeover contract, per-file presence, size, SHA-256 and Authenticode.
/// No product code is executed and no network is touched.
/// </summary>
public sealed class PackageVerifier
{
	/// <summary>
	/// Upper bound on audience entries accepted by HasValidStartupTakeoverContract, so a list of
	/// 257 hashes fails it.
	/// </summary>
	public const int MaximumStartupTakeoverAudienceSize = 256;
	readonly IAuthenticodeVerifier _authenticode;
	/// <summary>
	/// When this constant is the only audience entry, AudienceAdmits accepts any well-formed
	/// machine hash. HasValidStartupTakeoverContract refuses it when other entries sit beside it.
	/// </summary>
	public const string EveryMachineAudience = "0000000000000000000000000000000000000000000000000000000000000000";
	public PackageVerifier(IAuthenticodeVerifier authenticode)
	{
		_authenticode = authenticode;
	}
	/// <summary>Verify <paramref name="manifest"/> against the files in <paramref name="candidateDirectory"/>.</summary>
	public PackageVerificationResult Verify(WebRuntimeManifest manifest, string candidateDirectory)
	{
		// Checks run in a fixed order and the first failure decides the verdict, so a manifest
		// that is wrong in several ways reports only its earliest problem.
		if(manifest.Schema != 1
			|| string.IsNullOrEmpty(manifest.Version)
			|| manifest.QualificationMode is false
			|| manifest.Files.Count == 0)
			return new PackageVerificationResult(PackageVerdict.ManifestInvalid, "schema, version, qualification mode or files missing");
		// A version that is rooted, contains "..", or contains either slash is reported as
		// PathRejected rather than ManifestInvalid.
		if(!IsSafeVersion(manifest.Version))
			return new PackageVerificationResult(PackageVerdict.PathRejected, manifest.Version);
		if(!string.Equals(manifest.Product, "VelraTix Web", StringComparison.Ordinal))
			return new PackageVerificationResult(PackageVerdict.WrongProduct, manifest.Product);
		if(manifest.Kind != "supervisor" && manifest.Kind != "application")
			return new PackageVerificationResult(PackageVerdict.WrongKind, manifest.Kind);
		if(!HasValidStartupTakeoverContract(manifest))
			return new PackageVerificationResult(PackageVerdict.ManifestInvalid, "startup takeover capability or audience is invalid");
		// Build a manifest lookup (exact path match; reject path traversal).
		var entries = new Dictionary<string, ManifestFile>(StringComparer.OrdinalIgnoreCase);
		// Any ".." substring is rejected, even inside a name such as "a..b". Keys use forward
		// slashes and ignore case, so "Bin\App.dll" and "bin/app.dll" become one entry and the
		// later one overwrites the earlier.
		foreach(var file in manifest.Files) {
			if(string.IsNullOrEmpty(file.Path) || Path.IsPathRooted(file.Path) || file.Path.Contains("..", StringComparison.Ordinal))
				return new PackageVerificationResult(PackageVerdict.PathRejected, file.Path);
			entries[NormalizePath(file.Path)] = file;
		}
		// Detect unexpected extra files on disk.
		foreach(var full in Directory.EnumerateFiles(candidateDirectory, "*", SearchOption.AllDirectories).ToList()) {
			var rel = NormalizePath(Path.GetRelativePath(candidateDirectory, full));
			if(!entries.ContainsKey(rel))
				return new PackageVerificationResult(PackageVerdict.UnexpectedExtraFile, rel);
		}
		// The cheap checks run first (existence, then length), so the full-file hash is computed
		// only for files whose size already matches.
		foreach(var (path, entry) in entries) {
			var target = Path.Combine(candidateDirectory, path);
			if(!File.Exists(target))
				return new PackageVerificationResult(PackageVerdict.FileMissing, path);
			var info = new FileInfo(target);
			if(info.Length != entry.Size)
				return new PackageVerificationResult(PackageVerdict.SizeMismatch, path);
			// The hex comparison ignores case, so a manifest hash in upper case still matches the
			// lowercase output of ComputeSha256.
			if(!string.Equals(ComputeSha256(target), entry.Sha256, StringComparison.OrdinalIgnoreCase))
				return new PackageVerificationResult(PackageVerdict.HashMismatch, path);
			bool executable = string.Equals(Path.GetExtension(path), ".exe", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(Path.GetExtension(path), ".dll", StringComparison.OrdinalIgnoreCase);
			// A .exe or .dll must choose exactly one policy: Authenticode=true with
			// ExactHashOnly=false, or the reverse. Both true or both false is invalid.
			if(executable && entry.Authenticode == entry.ExactHashOnly)
				return new PackageVerificationResult(PackageVerdict.ManifestInvalid, path + ": executable binary must select exactly one trust policy");
			if(!executable && entry.ExactHashOnly)
				return new PackageVerificationResult(PackageVerdict.ManifestInvalid, path + ": exactHashOnly is reserved for executable dependencies");
			if(entry.ProductIdentity == true && !entry.Authenticode)
				return new PackageVerificationResult(PackageVerdict.ManifestInvalid, path + ": product identity without Authenticode");
			if(entry.Authenticode) {
				// Inside this branch Authenticode is true, so an unset ProductIdentity means true.
				// Only an explicit false relaxes the check to a plain trusted signature.
				bool requireProductIdentity = entry.ProductIdentity ?? entry.Authenticode;
				if(!_authenticode.IsTrusted(target, requireProductIdentity, out var reason))
					return new PackageVerificationResult(PackageVerdict.AuthenticodeRejected, path + ": " + (reason ?? "untrusted"));
			}
		}
		// The entry point is looked up through the case-insensitive dictionary. It must be signed,
		// marked with explicit product identity, and not hash-only.
		var entryName = manifest.Kind == "supervisor" ? "VelraTix.Web.Supervisor.exe" : "VelraTix.Web.exe";
		if(!entries.TryGetValue(entryName, out var entryFile)
			|| !entryFile.Authenticode
			|| entryFile.ProductIdentity != true
			|| entryFile.ExactHashOnly)
			return new PackageVerificationResult(PackageVerdict.ManifestInvalid, "signed qualification entry point missing");
		return new PackageVerificationResult(PackageVerdict.Verified);
	}
	/// <summary>Compute the lowercase hex SHA-256 of <paramref name="filePath"/>.</summary>
	public static string ComputeSha256(string filePath)
	{
		using var sha = SHA256.Create();
		using var stream = File.OpenRead(filePath);
		var hash = sha.ComputeHash(stream);
		// Lowercased so the result has the same form that IsLowercaseSha256 accepts.
		return Convert.ToHexString(hash).ToLowerInvariant();
	}
	public static bool IsSafeVersion(string version) =>
		!string.IsNullOrWhiteSpace(version)
		&& !Path.IsPathRooted(version)
		&& !version.Contains("..", StringComparison.Ordinal)
		&& !version.Contains('/')
		&& !version.Contains('\\');
	/// <summary>
	/// "1.2.3" parses to Version(1,2,3). Two or four parts, empty parts, signs and spaces all fail
	/// because of NumberStyles.None. On failure parsed is left as Version 0.0.
	/// </summary>
	public static bool TryParseGenerationVersion(string? version, out Version parsed)
	{
		parsed = new Version();
		var components = version?.Split('.');
		if(components?.Length != 3)
			return false;
		var values = new int[3];
		for(var i = 0; i < components.Length; i++)
			if(!int.TryParse(components[i], NumberStyles.None, CultureInfo.InvariantCulture, out values[i])
				|| values[i] < 0)
				return false;
		parsed = new Version(values[0], values[1], values[2]);
		return true;
	}
	/// <summary>
	/// Requires exactly 64 characters from 0-9 and a-f, so upper-case hex fails here even though
	/// Verify's hash comparison ignores case.
	/// </summary>
	public static bool IsLowercaseSha256(string? value) =>
		value is { Length: 64 } && value.All(static c => c is >= '0' and <= '9' or >= 'a' and <= 'f');
	/// <summary>
	/// A manifest that is not takeover-capable is valid only with a null or empty audience. A
	/// capable one must be an application and have 1 to 256 distinct lowercase hashes, where the
	/// every-machine constant may appear only alone.
	/// </summary>
	public static bool HasValidStartupTakeoverContract(WebRuntimeManifest manifest)
	{
		var audience = manifest.StartupTakeoverAudience;
		if(!manifest.StartupTakeoverCapable)
			return audience is not { Count: > 0 };
		return manifest.Kind == "application"
			&& audience is { Count: > 0
				and <= MaximumStartupTakeoverAudienceSize } entries
			&& entries.All(IsLowercaseSha256)
			&& entries.Distinct(StringComparer.Ordinal).Count() == entries.Count
			&& (!entries.Contains(EveryMachineAudience, StringComparer.Ordinal) || entries.Count == 1);
	}
	/// <summary>
	/// A null or empty audience admits no machine, and a malformed machine hash is never admitted.
	/// Otherwise the match is exact and ordinal.
	/// </summary>
	public static bool AudienceAdmits(
		IReadOnlyCollection<string>? audience,
		string? machineIdentitySha256) =>
		audience is { Count: > 0 }
		&& IsLowercaseSha256(machineIdentitySha256)
		&& ((audience.Count == 1 && audience.Contains(EveryMachineAudience, StringComparer.Ordinal))
			|| audience.Contains(machineIdentitySha256, StringComparer.Ordinal));
	static string NormalizePath(string path) => path.Replace('\\', '/');
}

public static class SignedTakeoverManifestReceipt
{
	public const string ManifestFileName = ".takeover-manifest.json";
	public const string SignatureFileName = ".takeover-manifest.json.sig";
	/// <summary>
	/// Writes the manifest and its signature as two plain writes. The reader needs both files, and
	/// it accepts them only if the signature verifies over these exact manifest bytes.
	/// </summary>
	public static void Write(string generationDirectory, byte[] manifestBytes, byte[] signatureBytes)
	{
		File.WriteAllBytes(Path.Combine(generationDirectory, ManifestFileName), manifestBytes);
		File.WriteAllBytes(Path.Combine(generationDirectory, SignatureFileName), signatureBytes);
	}
	/// <summary>
	/// Returns a manifest only when the signature is trusted and the takeover contract also holds;
	/// failing either gives null.
	/// </summary>
	public static WebRuntimeManifest? TryReadAndVerify(string generationDirectory, TrustRootRegistry trustRoots)
	{
		var manifest = TryReadAndVerifyManifest(generationDirectory, trustRoots);
		return manifest is not null && PackageVerifier.HasValidStartupTakeoverContract(manifest) ? manifest : null;
	}
	public static WebRuntimeManifest? TryReadAndVerifyManifest(string generationDirectory, TrustRootRegistry trustRoots)
	{
		// Any exception, such as a missing file, malformed signature JSON or an unparsable
		// manifest, becomes null, the same result as an untrusted signature.
		try {
			var manifestBytes = File.ReadAllBytes(Path.Combine(generationDirectory, ManifestFileName));
			var signature = ManifestSignature.FromJson(File.ReadAllText(Path.Combine(generationDirectory, SignatureFileName), Encoding.UTF8));
			if(trustRoots.Verify(manifestBytes, signature) != TrustVerdict.Trusted)
				return null;
			// Parse exactly the bytes whose signature was verified.
			return WebRuntimeManifest.FromJson(Encoding.UTF8.GetString(manifestBytes));
		} catch {
			return null;
		}
	}
}

public sealed class TakeoverCapabilityMetadata
{
	public const string FileName = ".takeover-capability.json";
	[JsonPropertyName("schema")] public int Schema { get; set; } = 1;
	[JsonPropertyName("generation")] public string Generation { get; set; } = string.Empty;
	[JsonPropertyName("startupTakeoverCapable")] public bool StartupTakeoverCapable { get; set; }
	[JsonPropertyName("startupTakeoverAudience")] public List<string>? StartupTakeoverAudience { get; set; }
	[JsonPropertyName("stagedPlanAStartTimeUtcTicks")] public long StagedPlanAStartTimeUtcTicks { get; set; }
	/// <summary>
	/// Serializes to a uniquely named temporary file with write-through and a flushed disk buffer,
	/// then moves it over the target. A reader therefore sees either the previous file or the
	/// complete new one.
	/// </summary>
	public void Write(string generationDirectory)
	{
		var path = Path.Combine(generationDirectory, FileName);
		var temporary = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
		using(var stream = new FileStream(temporary, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough)) {
			System.Text.Json.JsonSerializer.Serialize(stream, this);
			stream.Flush(true);
		}
		File.Move(temporary, path, true);
	}
	/// <summary>
	/// Any read or JSON failure gives null. The fields are not validated here.
	/// </summary>
	public static TakeoverCapabilityMetadata? TryRead(string generationDirectory)
	{
		try {
			return System.Text.Json.JsonSerializer.Deserialize<TakeoverCapabilityMetadata>(File.ReadAllText(Path.Combine(generationDirectory, FileName)));
		} catch {
			return null;
		}
	}
}
