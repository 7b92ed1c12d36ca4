/*
 * Opt-out reasons; None is the zero default and comes before the four reasons.
 */
namespace VelraTix.Core.Enums
{
    public enum RisingRiskOptOutReason
    {
        None,
        NoTime,
        PatientDecline,
        IncorrectService,
        SentToTriage
    }
}
