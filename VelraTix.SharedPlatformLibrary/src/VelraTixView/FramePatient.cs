using VelraTix.Core.Enums;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// Whose record is open. A patient owned by a different clinical system than
// the one reporting is withheld, unless the reported slot holds a patient
// owned by the reporting system.
internal static class FramePatient
{
    internal readonly record struct Choice(Patient? Patient, ClinicalSystem? WithheldFrom);

    /// <summary>
    /// No patient on screen, or a reported system other than ALTATEC or SystmOne, passes the on-screen
    /// patient through.
    /// </summary>
    internal static Choice Resolve(ClinicalSystem reported, Patient? onScreen, Patient? reportedSlot)
    {
        ClinicalSystem? heldBy;

        if (onScreen is null || !IsRealSystem(reported))
        {
            return new Choice(onScreen, null);
        }

        heldBy = BindSwitchPatient.OwnerOf(onScreen);
        // A patient whose owner cannot be told is shown, not withheld. Only a known, different
        // owner is held back.
        if (heldBy is null || heldBy == reported)
        {
            return new Choice(onScreen, null);
        }

        // The slot wins only when its own owner is the reporting system. A null slot or one owned
        // elsewhere leads to withholding.
        if (reportedSlot is not null && BindSwitchPatient.OwnerOf(reportedSlot) == reported)
        {
            return new Choice(reportedSlot, null);
        }

        return new Choice(null, heldBy.Value);
    }

    private static bool IsRealSystem(ClinicalSystem system) =>
        system is ClinicalSystem.ALTATEC or ClinicalSystem.SystmOne;
}
