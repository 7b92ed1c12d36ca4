using VelraTix.Core.EventArguments;
using VelraTix.Core.Models;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Interfaces;

public interface IApiService
{
    ClinicalSystem ClinicalSystem { get; }
    bool IsActive { get; }
    string? OrganisationId { get; }
    event EventHandler StateChanged;
    event EventHandler<InstanceChangedEventArgs> InstanceChanged;
    event EventHandler<ServiceStatusEventArgs> ServiceStateChanged;
    void Start();
    void Stop();
    Task<bool> FileBack(FilebackRequest request);

    /// <summary>
    /// Session organisation id when applicable; null by default.
    /// </summary>
    string? SessionOrganisationId => null;

    /// <summary>
    /// File-back that checks for cancellation before and after the call.
    /// </summary>
    async Task<bool> FileBack(FilebackRequest request, CancellationToken cancellationToken)
    {
        // Checks only around the call; the inner FileBack itself cannot be cancelled once started.
        cancellationToken.ThrowIfCancellationRequested();
        var result = await FileBack(request);
        // A cancellation arriving during the call discards a result that may already have been
        // written back.
        cancellationToken.ThrowIfCancellationRequested();
        return result;
    }

    /// <summary>
    /// forceRefresh and forceLoad presumably bypass cached state; implementations define the exact
    /// effect.
    /// </summary>
    Task CheckPatientChangesOnActivation(bool forceRefresh = false);
    void ToggleFilebackKillSwitch(bool enabled);
    bool IsFilebackKillSwitchEnabled { get; }
    Task LoadPatientDetails(bool forceLoad = false);

    /// <summary>
    /// Resolve an NHS number to a minimal <see cref="Patient"/>; defaults to null.
    /// </summary>
    Task<Patient?> RetrieveEhrByNhsNumberAsync(string nhsNumber) => Task.FromResult<Patient?>(null);
}
