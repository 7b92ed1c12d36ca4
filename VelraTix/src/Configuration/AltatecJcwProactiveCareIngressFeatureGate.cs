using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;

namespace VelraTix.Configuration;

/// <summary>
/// Gate for proactive outbound ingress: modern ALTATEC services are kept off the
/// legacy proactive path.
/// </summary>
internal static class AltatecJcwProactiveCareIngressFeatureGate
{
    /// <summary>
    /// Modern ALTATEC means both implementing IModernApiService and reporting the ALTATEC clinical
    /// system.
    /// </summary>
    internal static bool IsModernAltatec(IApiService? activeService) =>
        activeService is IModernApiService &&
        activeService.ClinicalSystem == ClinicalSystem.ALTATEC;

    /// <summary>
    /// True while the admitted service is still the current service and is not
    /// a modern ALTATEC service.
    /// </summary>
    internal static bool CanContinueLegacyAttempt(
        IApiService? admittedService,
        IApiService? currentService)
    {
        // Reference identity is required, so an equal but replaced service instance stops the
        // attempt.
        return admittedService is not null &&
            ReferenceEquals(admittedService, currentService) &&
            !IsModernAltatec(currentService);
    }

    /// <summary>
    /// As the overload above, and additionally requires the admitted user and
    /// organisation to be unchanged.
    /// </summary>
    internal static bool CanContinueLegacyAttempt(
        IApiService? admittedService,
        IApiService? currentService,
        User? admittedUser,
        User? currentUser,
        ClinicalSystemOrganisation? admittedOrganisation,
        ClinicalSystemOrganisation? currentOrganisation)
    {
        // User and organisation are also compared by reference; a swapped instance with the same
        // values still stops the attempt.
        return CanContinueLegacyAttempt(admittedService, currentService) &&
            ReferenceEquals(admittedUser, currentUser) &&
            ReferenceEquals(admittedOrganisation, currentOrganisation);
    }

    /// <summary>
    /// True for non-ALTATEC systems, or for a legacy ALTATEC service when
    /// legacyAltatecCanRun is set. A null service never enters.
    /// </summary>
    internal static bool CanEnterLegacyPath(
        IApiService? activeService,
        bool legacyAltatecCanRun)
    {
        // Any non-ALTATEC system enters regardless of legacyAltatecCanRun; ALTATEC enters only as a legacy
        // service with the flag set.
        if (activeService is null) return false;
        if (activeService.ClinicalSystem != ClinicalSystem.ALTATEC) return true;
        return activeService is not IModernApiService && legacyAltatecCanRun;
    }
}
