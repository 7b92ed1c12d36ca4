using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal static class BindSwitchPatient
{
    /// <summary>
    /// ALTATEC ids take precedence: a patient carrying both an ALTATEC DB id and SystmOne numbers is
    /// treated as ALTATEC. Null when neither kind of id is present.
    /// </summary>
    internal static ClinicalSystem? OwnerOf(Patient patient)
    {
        if (patient == null) return null;
        if (patient.AltatecDbId.HasValue || (patient is ALTATECPatient altatec && altatec.DBId > 0)) return ClinicalSystem.ALTATEC;
        if (!string.IsNullOrEmpty(patient.IdNumber) || !string.IsNullOrEmpty(patient.PseudoNumber)) return ClinicalSystem.SystmOne;
        return null;
    }

    /// <summary>
    /// With a known owner, clear only if it differs from the binding system; with no owner, fall
    /// back to the earlier resolution, and only if it was definite and named the other real system.
    /// </summary>
    internal static bool ShouldClear(ClinicalSystem bindingSystem, ClinicalSystemResolution before, ClinicalSystem? patientOwner)
    {
        if (!IsRealSystem(bindingSystem)) return false;
        return patientOwner is { } owner
            ? owner != bindingSystem
            : before.IsDefinite && IsRealSystem(before.System) && before.System != bindingSystem;
    }

    private static bool IsRealSystem(ClinicalSystem system) => system is ClinicalSystem.ALTATEC or ClinicalSystem.SystmOne;
}
