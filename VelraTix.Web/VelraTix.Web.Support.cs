/*
 * Decides whether a supervisor executable can be accepted and which generation it belongs to.
 * SupervisorBinaryVerifier requires the exact file name, a version taken from the file's location,
 * an Authenticode check that includes product identity, and matching company and product in the
 * version resource. TryVerifySignedGeneration adds two more requirements: the generation must
 * match, and a signed manifest in the same directory must list the file with the right size and
 * hash. SupervisorAuthenticodeVerifier calls WinVerifyTrust through P/Invoke and then checks the
 * signer's organisation. PathIdentity compares paths after normalising them.
 */
using VelraTix.Web.Runtime;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace VelraTix.Web.App;

internal sealed class SupervisorBinaryVerifier : ISupervisorBinaryVerifier
{
    private const string ExpectedCompany = "Lordedor Ltd";
    private const string ExpectedProduct = "VelraTix Web";
    private const string SupervisorFileName = "VelraTix.Web.Supervisor.exe";
    private readonly WebRuntimePaths _paths;
    private readonly IAuthenticodeVerifier _authenticode;
    private readonly TrustRootRegistry _trustRoots;

    public SupervisorBinaryVerifier(
        WebRuntimePaths paths,
        IAuthenticodeVerifier authenticode,
        TrustRootRegistry? trustRoots = null)
    {
        _paths = paths;
        _authenticode = authenticode;
        // Without an explicit registry, the embedded trust roots are loaded.
        _trustRoots = trustRoots ?? TrustRootRegistry.LoadEmbedded();
    }

    public bool TryVerify(string executablePath, out Version? version)
    {
        version = null;
        try
        {
            // The checks short-circuit left to right, so Authenticode runs only for a correctly
            // named file in an accepted location. TryGetGenerationVersion may already have set
            // version, which is why version is cleared again on failure.
            bool isCandidate = File.Exists(executablePath)
                && string.Equals(Path.GetFileName(executablePath), SupervisorFileName, StringComparison.OrdinalIgnoreCase)
                && TryGetGenerationVersion(executablePath, out version)
                && (_authenticode.IsTrusted(executablePath, true, out _));
            if (!isCandidate)
            {
                version = null;
                return false;
            }

            var info = FileVersionInfo.GetVersionInfo(executablePath);
            if (!string.Equals(info.CompanyName, ExpectedCompany, StringComparison.Ordinal) ||
                !string.Equals(info.ProductName, ExpectedProduct, StringComparison.Ordinal) ||
                !Version.TryParse(info.FileVersion, out _))
            {
                version = null;
                return false;
            }

            return true;
        }
        catch (Exception)
        {
            version = null;
            return false;
        }
    }

    public bool TryVerifySignedGeneration(string executablePath, string expectedGeneration, out Version? version)
    {
        version = null;
        // ToString(3) renders major.minor.build, so candidate 2.3.1 matches expectedGeneration
        // "2.3.1" and the fixed 1.0.0 matches only "1.0.0".
        if (!TryVerify(executablePath, out var candidate) ||
            candidate is null ||
            !string.Equals(candidate.ToString(3), expectedGeneration, StringComparison.Ordinal))
        {
            return false;
        }

        try
        {
            string? directory = Path.GetDirectoryName(executablePath);
            if (string.IsNullOrWhiteSpace(directory))
            {
                return false;
            }

            var manifest = SignedTakeoverManifestReceipt.TryReadAndVerifyManifest(directory, _trustRoots);
            // The manifest comes from the executable's own directory and must be schema 1, of kind
            // supervisor, for the same product and for exactly the expected generation.
            if (manifest is null ||
                manifest.Schema != 1 ||
                !string.Equals(manifest.Kind, "supervisor", StringComparison.Ordinal) ||
                !string.Equals(manifest.Product, ExpectedProduct, StringComparison.Ordinal) ||
                !string.Equals(manifest.Version, expectedGeneration, StringComparison.Ordinal))
            {
                return false;
            }

            // Backslashes become slashes before the comparison with the bare file name, so only a
            // top-level entry can match. Two matching entries make SingleOrDefault throw, and the
            // catch turns that into false.
            var entry = manifest.Files.SingleOrDefault(
                file => string.Equals(file.Path.Replace('\\', '/'), SupervisorFileName, StringComparison.OrdinalIgnoreCase));

            // The entry must require Authenticode, and its ProductIdentity must not be false. The
            // size is compared before the hash, so a file of the wrong length is rejected without
            // hashing.
            if (entry is null ||
                !entry.Authenticode ||
                entry.ProductIdentity == false ||
                !ExactExecutableHash.IsCanonical(entry.Sha256) ||
                new FileInfo(executablePath).Length != entry.Size ||
                !ExactExecutableHash.Matches(executablePath, entry.Sha256))
            {
                return false;
            }

            version = candidate;
            return true;
        }
        catch
        {
            version = null;
            return false;
        }
    }

    /// <summary>
    /// Accepts two locations. The first is the supervisor directly in the parent of _paths.Root,
    /// which gets the fixed version 1.0.0. The second is a folder directly under
    /// SupervisorGenerations whose name passes IsSafeVersion and which holds a .complete marker.
    /// For SupervisorGenerations\2.3.1\VelraTix.Web.Supervisor.exe, leaf is "2.3.1" and the result
    /// is Version 2.3.1.
    /// </summary>
    private bool TryGetGenerationVersion(string executablePath, out Version? version)
    {
        version = null;
        string? parent = Directory.GetParent(_paths.Root)?.FullName;
        if (!string.IsNullOrEmpty(parent) &&
            PathIdentity.Equals(executablePath, Path.Combine(parent, SupervisorFileName)))
        {
            version = new Version(1, 0, 0);
            return true;
        }

        string? directory = Path.GetDirectoryName(executablePath);
        string? leaf = Path.GetFileName(directory);
        if (string.IsNullOrEmpty(directory) ||
            string.IsNullOrEmpty(leaf) ||
            !PackageVerifier.IsSafeVersion(leaf) ||
            !PathIdentity.Equals(directory, Path.Combine(_paths.SupervisorGenerations, leaf)) ||
            !File.Exists(Path.Combine(directory, ".complete")))
        {
            return false;
        }

        return Version.TryParse(leaf, out version);
    }
}

internal static class PathIdentity
{
    /// <summary>
    /// Null or empty input never matches. Both paths are made absolute, lose trailing separators
    /// and are compared ignoring case, so C:\App\ equals c:\app. A path that GetFullPath rejects
    /// counts as unequal.
    /// </summary>
    public static bool Equals(string? first, string? second)
    {
        if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
        {
            return false;
        }

        try
        {
            return string.Equals(
                Path.GetFullPath(first).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                Path.GetFullPath(second).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            return false;
        }
    }
}

/// <summary>
/// Checks the Windows Authenticode signature, then that the signing certificate subject's
/// organisation is the vendor name, and optionally the product name in the version resource.
/// </summary>
internal sealed class SupervisorAuthenticodeVerifier : IAuthenticodeVerifier
{
    private const string ExpectedSubjectFragment = "Lordedor Ltd";
    private const string ExpectedProduct = "VelraTix Web";
    private const uint WintrustDataUiNone = 2;
    private const uint WintrustDataRevokeNone = 0;
    private const uint WintrustDataChoiceFile = 1;
    private const uint WintrustDataStateActionIgnore = 0;
    private const uint WtdRevocationCheckNone = 0x10;
    private static readonly Guid WintrustActionGenericVerifyV2 = new("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

    /// <summary>
    /// detail names the reason for a failure: the WinVerifyTrust status, a subject or product
    /// mismatch, or the type name of a caught exception.
    /// </summary>
    public bool IsTrusted(string filePath, bool requireProductIdentity, out string? detail)
    {
        detail = null;
        try
        {
            uint status = WinVerifyTrustFile(filePath);
            if (status != 0)
            {
                // Only status zero counts as verified; status 1, for example, is reported as
                // "WinVerifyTrust 0x00000001".
                detail = $"WinVerifyTrust 0x{status:X8}";
                return false;
            }

            using var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            // The subject's organisation (O=) must equal the vendor name, ignoring case.
            string? organisation = certificate.SubjectName.EnumerateRelativeDistinguishedNames()
                .Where(rdn => !rdn.HasMultipleElements && rdn.GetSingleElementType().Value == "2.5.4.10")
                .Select(rdn => rdn.GetSingleElementValue())
                .SingleOrDefault();
            if (!string.Equals(organisation, ExpectedSubjectFragment, StringComparison.OrdinalIgnoreCase))
            {
                detail = "unexpected signer subject";
                return false;
            }

            if (requireProductIdentity)
            {
                var info = FileVersionInfo.GetVersionInfo(filePath);
                // A missing product name is treated as empty and so fails.
                if (!string.Equals(info.ProductName ?? string.Empty, ExpectedProduct, StringComparison.Ordinal))
                {
                    detail = "unexpected product";
                    return false;
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            detail = ex.GetType().Name;
            return false;
        }
    }

    /// <summary>
    /// WINTRUST_DATA refers to the file information by pointer, so that structure is built in
    /// unmanaged memory. The call requests no UI and no revocation checking, and the raw status is
    /// returned.
    /// </summary>
    private static uint WinVerifyTrustFile(string filePath)
    {
        WintrustFileInfo fileInfo = new()
        {
            StructSize = (uint)Marshal.SizeOf<WintrustFileInfo>(),
            FilePath = filePath
        };

        IntPtr fileInfoPointer = Marshal.AllocHGlobal(Marshal.SizeOf<WintrustFileInfo>());
        bool marshaled = false;
        try
        {
            // StructureToPtr allocates the native copy of FilePath. marshaled records that this
            // happened, so DestroyStructure frees the copy only when it exists, while FreeHGlobal
            // always releases the block.
            Marshal.StructureToPtr(fileInfo, fileInfoPointer, false);
            marshaled = true;
            WintrustData data = new()
            {
                StructSize = (uint)Marshal.SizeOf<WintrustData>(),
                UiChoice = WintrustDataUiNone,
                RevocationChecks = WintrustDataRevokeNone,
                UnionChoice = WintrustDataChoiceFile,
                File = fileInfoPointer,
                StateAction = WintrustDataStateActionIgnore,
                ProviderFlags = WtdRevocationCheckNone
            };

            var action = WintrustActionGenericVerifyV2;
            return WinVerifyTrust(IntPtr.Zero, ref action, ref data);
        }
        finally
        {
            if (marshaled)
            {
                Marshal.DestroyStructure<WintrustFileInfo>(fileInfoPointer);
            }

            Marshal.FreeHGlobal(fileInfoPointer);
        }
    }

    [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
    private static extern uint WinVerifyTrust(
        IntPtr window,
        ref Guid action,
        ref WintrustData trustData);

    /// <summary>
    /// The sequential layout must match native WINTRUST_FILE_INFO field for field, and the Unicode
    /// charset passes FilePath as a UTF-16 pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WintrustFileInfo
    {
        public uint StructSize;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string FilePath;
        public IntPtr FileHandle;
        public IntPtr KnownSubject;
    }

    /// <summary>
    /// This mirrors native WINTRUST_DATA, and StructSize is taken from the managed size, so fields
    /// cannot be reordered or dropped; unset fields stay zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WintrustData
    {
        public uint StructSize;
        public IntPtr PolicyCallbackData;
        public IntPtr SipClientData;
        public uint UiChoice;
        public uint RevocationChecks;
        public uint UnionChoice;
        public IntPtr File;
        public uint StateAction;
        public IntPtr StateData;
        public IntPtr UrlReference;
        public uint ProviderFlags;
        public uint UiContext;
        public IntPtr SignatureSettings;
    }
}

internal interface ISupervisorBinaryVerifier
{
    bool TryVerify(string executablePath, out Version? version);
}

internal interface ISupervisorProcessControl
{
    bool TryInspect(int processId, long expectedStartTimeUtcTicks, out SupervisorProcessSnapshot snapshot);
    bool TryTerminate(SupervisorProcessSnapshot expected);
}

internal interface ISupervisorSelectionLease : IDisposable
{
    SupervisorSelection Selection { get; }
}

internal interface ISupervisorSelectionReader
{
    bool TryAcquire(out ISupervisorSelectionLease lease);
}

internal enum SupervisorRecycleAttempt
{
    Waiting,
    ParentCurrent,
    Terminated
}
