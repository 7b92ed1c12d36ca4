/*
 * Fixed capability flags for the host, each an expression-bodied property that always returns
 * true, so no feature is switched off here.
 */
namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// What the chosen host supports.
internal static class HostCapabilities
{
    internal static bool Attachments => true;

    internal static bool AltatecExecute => true;

    internal static bool AltatecListRecordRead => true;

    internal static bool WindowPosition => true;

    internal static bool WindowResizeGrip => true;
}
