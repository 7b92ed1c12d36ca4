/*
 * A zero default reads as NotLoggedIn, because Unknown is pinned to 99.
 */
namespace VelraTix.Core.EventArguments
{
    public enum SystmOneWindowState
    {
        NotLoggedIn,
        LoggedInNoOrg,
        OrgSelectedHome,
        PatientRecordOpen,
        Unknown = 99   // Initial / uninitialised state
    }
}
