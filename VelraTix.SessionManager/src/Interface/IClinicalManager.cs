using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;

namespace VelraTix.SessionManager.Interface;

/// <summary>
/// Holds every registered clinical-system service and which one the session works with.
/// </summary>
public interface IClinicalManager
{
    /// <summary>The service the session works with; null when none is registered.</summary>
    IApiService CurrentService { get; }
    ClinicalSystem ClinicalSystem { get; }
    IEnumerable<ClinicalSystem> AvailableSystems { get; }

    /// <summary>The "SystmOne.ApiKey" app setting.</summary>
    string SystmOneApiKey { get; }

    /// <summary>Raised with the new system after the current service changed.</summary>
    event EventHandler<ClinicalSystem> ServiceChanged;

    IApiService GetService(ClinicalSystem system);

    /// <summary>Makes the service of system current; false when no such service is registered.</summary>
    bool SwitchService(ClinicalSystem system);

    /// <summary>Files back through the service of system, or the current one when none is named.</summary>
    Task<bool> Fileback(FilebackRequest request, ClinicalSystem? system = null, CancellationToken cancellationToken = default);

    /// <summary>The SystmOne device id the session holds for the organisation named, if any.</summary>
    string TryGetSystmOneDeviceIdForOrg(string organisationName);
}
