/*
 * Identifies the clinical system in use; None (zero) is the default when unset.
 */
namespace VelraTix.Core.Enums
{
    public enum ClinicalSystem
    {
        None = 0,
        SystmOne = 101,
        ALTATEC = 102,
        Vision = 103,
    }
}
