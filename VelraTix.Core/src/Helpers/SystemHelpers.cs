using System.Reflection;
using System.Runtime.InteropServices;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Facts about the running program and machine that the tray, heartbeats and web views report.
/// </summary>
public static class SystemHelpers
{
    /// <summary>
    /// The entry assembly's informational version (e.g. "3.4.1"), without any "+commit" suffix;
    /// falls back to the assembly version.
    /// </summary>
    public static string GetInformationalVersion()
    {
        var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var informational = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        if (string.IsNullOrWhiteSpace(informational))
        {
            return GetApplicationVersion();
        }

        var plus = informational.IndexOf('+');
        return plus > 0 ? informational[..plus] : informational;
    }

    /// <summary>The entry assembly's version, or "Unknown".</summary>
    public static string GetApplicationVersion()
    {
        try { return Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "Unknown"; }
        catch (Exception) { return "Unknown"; }
    }

    public static string GetMachineName()
    {
        try { return Environment.MachineName; }
        catch (Exception) { return "Unknown"; }
    }

    /// <summary>The operating system description, e.g. "Microsoft Windows 10.0.19045".</summary>
    public static string GetWindowsVersion()
    {
        try { return RuntimeInformation.OSDescription; }
        catch (Exception) { return Environment.OSVersion.VersionString; }
    }
}
