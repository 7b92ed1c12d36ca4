/*
 * Verbosity levels numbered from Concise (zero) to Comprehensive (three).
 */
namespace VelraTix.Core.Enums
{
    public enum SummaryVerbosity
    {
        Concise,
        Standard,
        Detailed,
        Comprehensive
    }
}
