using VelraTix.Core.Common;

namespace VelraTix.Altatec.Entities.Errors;

/// <summary>
/// Fixed message naming ALTATEC Web; no patient context is carried.
/// </summary>
public sealed record AltatecNoPatientSelectedError : ResultError
{
    public AltatecNoPatientSelectedError() : base("No patient is currently selected in ALTATEC Web")
    {
    }
}
