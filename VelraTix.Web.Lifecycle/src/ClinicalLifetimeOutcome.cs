/*
 * Recognizes a deliberate session end: a successfully completed Task<object> whose result is
 * exactly the SessionEnded sentinel.
 */
namespace VelraTix.Web.Lifecycle;

public static class ClinicalLifetimeOutcome
{
    public static readonly object SessionEnded = new();

    public static bool IsSessionEnd(Task lifetime) =>
        lifetime is Task<object> outcome &&
        outcome.IsCompletedSuccessfully &&
        ReferenceEquals(outcome.Result, SessionEnded);
}
