/*
 * Per-section referral state; None is the zero default and is distinct from Completed.
 */
namespace VelraTix.Core.Enums
{
    public enum ReferralSectionState
    {
        None,
        Completed,
        Required,
        Optional
    }
}
