/*
 * Holds the build environment name as a compile-time string constant, visible only inside this
 * assembly.
 */
namespace VelraTix.SharedAssets;

internal static class BuildInfo
{
    public const string Environment = "";
}
