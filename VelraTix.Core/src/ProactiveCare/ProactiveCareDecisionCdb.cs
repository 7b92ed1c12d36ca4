using VelraTix.Core.Enums;

namespace VelraTix.Core.ProactiveCare;

public static class ProactiveCareDecisionCdb
{
    /// <summary>
    /// Only ALTATEC sessions yield a value. The trimmed organisation id must be 1 to 10 ASCII digits,
    /// otherwise null.
    /// </summary>
    public static string? For(
        ClinicalSystem clinicalSystem,
        string? sessionOrganisationId)
    {
        if (clinicalSystem != ClinicalSystem.ALTATEC
            || string.IsNullOrWhiteSpace(sessionOrganisationId))
        {
            return null;
        }

        var cdb = sessionOrganisationId.Trim();
        return cdb.Length is >= 1 and <= 10
               && cdb.All(c => c is >= '0' and <= '9')
            ? cdb
            : null;
    }
}
