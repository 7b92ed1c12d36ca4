/*
 * Compile-time environment name set to a single fixed value.
 */
namespace VelraTix.Core;

internal static class BuildInfo
{
    public const string Environment = "Production";
}
