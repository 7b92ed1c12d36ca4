/*
 * Holds the build environment name as a compile-time constant string.
 */
namespace VelraTix.Altatec;

internal static class BuildInfo
{
    public const string Environment = "Production";
}
