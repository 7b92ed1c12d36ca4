/*
 * Holds a compile-time constant naming the build environment as Production.
 */
namespace VelraTix.ProactiveCareAlert;

internal static class BuildInfo
{
    public const string Environment = "Production";
}
