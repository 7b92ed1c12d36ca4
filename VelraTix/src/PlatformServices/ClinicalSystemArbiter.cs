using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Decides whether a service's visit-detection result is allowed to switch the
    /// session's working clinical system.
    /// </summary>
    internal static class ClinicalSystemArbiter
    {
        public static bool TryClaim(
            IClinicalManager clinicalManager,
            ClinicalSystem claimant,
            ILogger logger)
        {
            // Claiming the system already active returns false, so false also means nothing
            // changed.
            if (clinicalManager.ClinicalSystem == claimant)
            {
                return false;
            }

            // SystmOne may switch even while ALTATEC is live; every other claimant defers to a live
            // ALTATEC.
            if (claimant != ClinicalSystem.SystmOne
                && RunningObjectTableHelper.IsAltatecInRunningObjectTable())
            {
                // A live ALTATEC in the running object table keeps the current system for
                // any claimant other than SystmOne.
                logger.LogInformation(
                    "[ClinicalSystemArbiter] {Claimant} detected but ALTATEC is live — leaving ClinicalManager on {Current}.",
                    claimant, clinicalManager.ClinicalSystem);
                return false;
            }

            logger.LogInformation(
                "[ClinicalSystemArbiter] Active system is {Claimant} — switching ClinicalManager from {Was}.",
                claimant, clinicalManager.ClinicalSystem);
            // Result reflects whether the switch actually succeeded.
            return clinicalManager.SwitchService(claimant);
        }
    }
}
