/*
 * Immutable event data carrying the clinical system, DbId, a native window handle and an optional
 * organisation name, all fixed by the constructor.
 */
namespace VelraTix.Core.EventArguments;

public sealed class ClinicalSessionEventArgs : EventArgs
{
    public ClinicalSessionEventArgs(
        Enums.ClinicalSystem system,
        int dbId,
        nint windowHandle,
        string? orgName = null
    )
    {
        System = system;
        DbId = dbId;
        WindowHandle = windowHandle;
        OrgName = orgName;
    }

    public Enums.ClinicalSystem System { get; }
    public int DbId { get; }
    public nint WindowHandle { get; }
    public string? OrgName { get; }
}
