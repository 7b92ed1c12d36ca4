/*
 * Outcome codes held as strings; Invalid is "-1" and the others run from "1" to "4".
 */
namespace VelraTix.Altatec.Common;

internal static class AltatecOutcome
{
    internal const string Success       = "1";
    internal const string AccessDenied  = "2";
    internal const string Error         = "3";
    internal const string AutoLoggedOn  = "4";
    internal const string Invalid       = "-1";
}
