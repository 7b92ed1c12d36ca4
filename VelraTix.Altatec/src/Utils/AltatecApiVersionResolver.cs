using System.Diagnostics;

namespace VelraTix.Altatec.Utils;

/// <summary>
/// Reads the ALTATEC API version from the installed interop library (BelnoRa_WEB.dll): its
/// product version, else its file version. The fallback is used, with <c>Inspected</c> false,
/// when the file is missing, unreadable or carries no version.
/// </summary>
public static class AltatecApiVersionResolver
{
    public static (string Version, bool Inspected) Resolve(string dllPath, string fallbackVersion)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(dllPath) && File.Exists(dllPath))
            {
                var info = FileVersionInfo.GetVersionInfo(dllPath);
                var version = !string.IsNullOrWhiteSpace(info.ProductVersion) ? info.ProductVersion : info.FileVersion;
                if (!string.IsNullOrWhiteSpace(version))
                {
                    return (version.Trim(), true);
                }
            }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
        }
        return (fallbackVersion, false);
    }
}
