/*
 * Decides whether a file on disk carries an Authenticode signature the supervisor accepts.
 * IsTrusted runs the checks in a fixed order and stops at the first failure, writing a short
 * reason into detail. WinVerifyTrustFile builds the native WinTrust structures in unmanaged
 * memory, calls the wintrust.dll entry point and returns its raw status. A status of zero means
 * the chain was accepted, and only then are the signer certificate and the version resource read.
 */
using VelraTix.Web.Runtime;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// Trust requires three checks in order: WinVerifyTrust accepts the signature chain, the signer
/// subject's organisation is the expected vendor name, and, when requested, the file's product name
/// matches exactly. Any exception counts as untrusted.
/// </summary>
internal sealed class AuthenticodeVerifier : IAuthenticodeVerifier
{
    private const string ExpectedSubjectFragment = "Lordedor Ltd";
    private const string ExpectedProduct = "VelraTix Web";
    private static readonly Guid WintrustActionGenericVerifyV2 = new("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

    public bool IsTrusted(string filePath, bool requireProductIdentity, out string? detail)
    {
        detail = null;
        try
        {
            // A nonzero status is reported as eight hex digits, so a status of 255 becomes
            // "WinVerifyTrust 0x000000FF".
            var status = WinVerifyTrustFile(filePath);
            if (status != 0)
            {
                detail = $"WinVerifyTrust 0x{status:X8}";
                return false;
            }

            // CreateFromSignedFile reads the signer certificate embedded in the file, so this line
            // only runs after WinVerifyTrust has accepted that signature.
            using var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            // The subject's organisation (O=) must equal the vendor name, ignoring case.
            var organisation = certificate.SubjectName.EnumerateRelativeDistinguishedNames()
                .Where(rdn => !rdn.HasMultipleElements && rdn.GetSingleElementType().Value == "2.5.4.10")
                .Select(rdn => rdn.GetSingleElementValue())
                .SingleOrDefault();
            // If the subject has no organisation element, organisation is null and the comparison
            // fails with "unexpected signer subject". If there are several, SingleOrDefault
            // throws, and the catch reports "InvalidOperationException".
            if (!string.Equals(organisation, ExpectedSubjectFragment, StringComparison.OrdinalIgnoreCase))
            {
                detail = "unexpected signer subject";
                return false;
            }

            if (requireProductIdentity)
            {
                var version = FileVersionInfo.GetVersionInfo(filePath);
                // A missing product name becomes empty, so the detail reads "unexpected product
                // ''". This comparison is ordinal and case-sensitive, unlike the organisation
                // check above.
                var product = version.ProductName ?? string.Empty;
                if (!string.Equals(product, ExpectedProduct, StringComparison.Ordinal))
                {
                    detail = $"unexpected product '{product}'";
                    return false;
                }
            }

            return true;
        }
        catch (Exception exception)
        {
            // Only the exception's type name is kept as detail, not its message.
            detail = exception.GetType().Name;
            return false;
        }
    }

    [DllImport("wintrust.dll", SetLastError = false, CharSet = CharSet.Unicode)]
    private static extern uint WinVerifyTrust(IntPtr hwnd, ref Guid pgActionID, ref WINTRUST_DATA pWVTData);

    private static uint WinVerifyTrustFile(string filePath)
    {
        var fileInfo = new WINTRUST_FILE_INFO
        {
            cbStruct = (uint)Marshal.SizeOf<WINTRUST_FILE_INFO>(),
            pcwszFilePath = filePath,
        };
        // The file-info block is passed to the native call by pointer, so it lives in unmanaged
        // memory for the duration of the call.
        var fileInfoPointer = Marshal.AllocHGlobal(Marshal.SizeOf<WINTRUST_FILE_INFO>());
        var structureMarshalled = false;
        try
        {
            Marshal.StructureToPtr(fileInfo, fileInfoPointer, false);
            // DestroyStructure frees the marshalled path string. The flag makes sure it runs only
            // if StructureToPtr actually wrote the structure, and FreeHGlobal then always releases
            // the block itself.
            structureMarshalled = true;
            var trustData = new WINTRUST_DATA
            {
                cbStruct = (uint)Marshal.SizeOf<WINTRUST_DATA>(),
                dwUIChoice = 2, // WTD_UI_NONE
                fdwRevocationChecks = 0, // WTD_REVOKE_NONE; revocation is network-dependent.
                dwUnionChoice = 1, // WTD_CHOICE_FILE
                pFile = fileInfoPointer,
                dwStateAction = 0, // WTD_STATEACTION_IGNORE
                dwProvFlags = 0x00000010, // WTD_REVOCATION_CHECK_NONE
            };
            var action = WintrustActionGenericVerifyV2;
            return WinVerifyTrust(IntPtr.Zero, ref action, ref trustData);
        }
        finally
        {
            if (structureMarshalled)
            {
                Marshal.DestroyStructure<WINTRUST_FILE_INFO>(fileInfoPointer);
            }

            Marshal.FreeHGlobal(fileInfoPointer);
        }
    }

    /// <summary>
    /// Sequential layout means the field order here must match the native structure exactly. hFile
    /// and pgKnownSubject stay zero, so the file is identified by path alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WINTRUST_FILE_INFO
    {
        public uint cbStruct;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pcwszFilePath;

        public IntPtr hFile;

        public IntPtr pgKnownSubject;
    }

    /// <summary>
    /// Fields not set in WinVerifyTrustFile stay zero, including the state handle and the UI
    /// context.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WINTRUST_DATA
    {
        public uint cbStruct;

        public IntPtr pPolicyCallbackData;

        public IntPtr pSIPClientData;

        public uint dwUIChoice;

        public uint fdwRevocationChecks;

        public uint dwUnionChoice;

        public IntPtr pFile;

        public uint dwStateAction;

        public IntPtr hWVTStateData;

        public IntPtr pwszURLReference;

        public uint dwProvFlags;

        public uint dwUIContext;

        public IntPtr pSignatureSettings;
    }
}
