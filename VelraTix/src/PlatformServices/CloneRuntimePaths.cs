using System.IO;
using VelraTix.Web.Runtime;

namespace VelraTix.PlatformServices;

/// <summary>
/// Where the web generation (the clone of the app the supervisor runs) keeps its structured logs:
/// "logs" under the web runtime root.
/// </summary>
internal static class CloneRuntimePaths
{
    public static string LogRoot => Path.Combine(WebRuntimePaths.Default().Root, "logs");
}
