/*
 * Holds the build environment name as a compile-time constant.
 */
namespace VelraTix.Build;

internal static class BuildEnvironment
{
    internal const string Name = "Release";
}
