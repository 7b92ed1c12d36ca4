using VelraTix.Core.Enums;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Which clinical system the host reports, and on what authority (<see cref="WireCode"/>).
/// </summary>
internal readonly record struct ClinicalSystemResolution(ClinicalSystem System, string WireCode, bool IsDefinite, bool IsBinding)
{
    /// <summary>Both systems are bound and no explicit bind decides between them.</summary>
    internal bool IsAmbiguous => WireCode == "ambiguous";
}

internal static class ClinicalSystemResolver
{
    /// <summary>
    /// A live binding wins (an explicit bind decides when both are bound), then the observer's
    /// foreground system, then the last system chosen, then the configured default.
    /// </summary>
    internal static ClinicalSystemResolution Resolve(
        bool altatecBound,
        bool systmOneBound,
        ClinicalSystem? explicitBound,
        ClinicalSystem? observerActive,
        ClinicalSystem configuredDefault,
        ClinicalSystem? lastChosen)
    {
        if (altatecBound && systmOneBound)
        {
            return explicitBound is { } chosen and not ClinicalSystem.None
                ? new ClinicalSystemResolution(chosen, "explicit-bind", true, true)
                : new ClinicalSystemResolution(lastChosen ?? configuredDefault, "ambiguous", false, false);
        }
        if (altatecBound) return new ClinicalSystemResolution(ClinicalSystem.ALTATEC, "bound", true, true);
        if (systmOneBound) return new ClinicalSystemResolution(ClinicalSystem.SystmOne, "bound", true, true);
        if (explicitBound is { } bound and not ClinicalSystem.None)
            return new ClinicalSystemResolution(bound, "explicit-bind", true, true);
        if (observerActive is { } active and not ClinicalSystem.None)
            return new ClinicalSystemResolution(active, "observer", true, false);
        if (lastChosen is { } last and not ClinicalSystem.None)
            return new ClinicalSystemResolution(last, "last-chosen", false, false);
        if (configuredDefault != ClinicalSystem.None)
            return new ClinicalSystemResolution(configuredDefault, "configured", false, false);
        return new ClinicalSystemResolution(ClinicalSystem.None, "none", false, false);
    }
}
