using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// Who is signed in. They do not always match: one person signed in here and a
// different one signed in there. If the panel's clinician is used for the
// other system's answer, what shows is one person's name and the other
// system's fact.
//
// So when the two do not match and no clinician for the reported system is
// waiting, show nobody at all.
internal static class FrameClinician
{
    internal readonly record struct Choice(
        User? User, ClinicalSystemOrganisation? Organization, ClinicalSystem Label, ClinicalSystem? WithheldFrom);

    /// <summary>
    /// Rules run in order. A system other than ALTATEC or SystmOne on either side keeps the panel's
    /// clinician, labelled with the reported system.
    /// </summary>
    internal static Choice Resolve(ClinicalSystem reported, SystemClinician onScreen, SystemClinician reportedSlot)
    {
        if (!IsRealSystem(onScreen.System) || !IsRealSystem(reported))
        {
            // Not one of the two clinical systems reporting: the panel's own
            // answer is the only one.
            return new Choice(onScreen.User, onScreen.Organization, reported, null);
        }

        // Systems agree, so the panel's clinician, organisation and system go out unchanged and
        // nothing is withheld.
        if (onScreen.System == reported)
        {
            return new Choice(onScreen.User, onScreen.Organization, onScreen.System, null);
        }

        // The panel is stale: the answer that arrived is for the reported
        // system, and there may be a clinician for it waiting in the slot.
        // Use it. When there is none, nobody is said.
        if (reportedSlot.System == reported && reportedSlot.User is not null)
        {
            // The slot counts only when it names the reported system and holds a user. A slot with
            // no user falls through to showing nobody.
            return new Choice(reportedSlot.User, reportedSlot.Organization, reported, null);
        }

        // Nobody is shown. WithheldFrom names the panel's system, so the caller can say whose
        // clinician was held back.
        return new Choice(null, null, reported, onScreen.System);
    }

    private static bool IsRealSystem(ClinicalSystem system) =>
        system is ClinicalSystem.ALTATEC or ClinicalSystem.SystmOne;
}
