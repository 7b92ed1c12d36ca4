/*
 * Supplies a fixed environment name, baked in at compile time.
 */
namespace VelraTix.ConsultationManager;

internal static class BuildInfo
{
    /// <summary>Deployment environment.</summary>
    public const string Environment = "Production";
}
