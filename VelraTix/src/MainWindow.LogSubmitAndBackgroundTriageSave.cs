/*
 * Handles three main-window jobs: reporting a fault by capturing and uploading logs, checking
 * whether offline mode has cached data, and finishing a background triage save. For the fault
 * report, DoLogSubmit turns the tri-state upload result into an analytics event and a dialog.
 * HasCachedDataAsync may write to the session organization, restoring its NorriFen from the newest
 * local sync-status row. It then uses that organization's NorriFen to look up cached listings.
 * CompleteBackgroundTriageSaveAsync saves a triage record, records the proactive-care decision and
 * load-trace outcome, and then sends one notification that depends on whether the save worked.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CommunityToolkit.Mvvm.Messaging;
using VelraTix.ClinicalObserver;
using VelraTix.ConsultationManager;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Data;
using VelraTix.ProactiveCareAlert;
using VelraTix.Providers;
using VelraTix.SessionManager;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// The title and message start as the success text and are replaced on a false result or an
    /// exception. viaBroker suppresses only the final dialog; analytics events are still tracked. A
    /// null upload result returns early, so no dialog appears even when viaBroker is false.
    /// </summary>
    private async Task DoLogSubmit(bool viaBroker = false)
    {
        // 1) Default message
        var mbTitle = "Log a fault";
        var mbMessage = "A fault has been logged with Joy, thank you!                   ";

        try
        {
            // 2) Resolve user (nullable-safe)
            var userName = _sessionManager.CurrentUser == null
                ? "Unknown"
                : _sessionManager.CurrentUser.FullName;

            // 3) TRUE = submitted, FALSE = failed, NULL = not submitted (user closed/cancelled)
            bool? success = await _logCapture.CaptureAndUploadAsync(
                Core.Helpers.Helpers.GetMachineId(),
                userName,
                Enum.GetName(_clinicalManager.ClinicalSystem)
            );

            // The explicit comparison with true is needed because the result is a nullable bool,
            // where null must reach the final branch rather than count as false.
            if (success == true)
            {
                // The null-conditional call means no analytics event is tracked when _joy is
                // absent, but the success dialog is still shown.
                _joy?.TrackEvent(new AmplitudeItem("jc_log_a_fault_success", _apiService.ClinicalSystem.ToString()));
            }
            else if (success == false)
            {
                mbTitle = "Failed to log a fault";
                mbMessage = "Unfortunately we aren't able to log your fault as the log server wasn't responsive.";
                _joy?.TrackEvent(new AmplitudeItem("jc_log_a_fault_fail", _apiService.ClinicalSystem.ToString()));
            }
            else
            {
                // Not submitted: finish without showing a dialog
                return;
            }
        }
        catch (Exception ex)
        {
            // Show error message
            _logger?.LogError(
                ex,
                "[MainWindow:DoLogSubmit] => Error uploading logs: {Message} {StackTrace} {InnerException}",
                ex.Message,
                ex.StackTrace,
                ex.InnerException
            );
            // The exception path tracks no analytics event, unlike the false branch, yet still
            // shows its dialog unless viaBroker is set.
            mbTitle = "Error logging a fault";
            mbMessage =
                "Unfortunately we aren't able to log your fault, please try again later or contact support for assistance.";
        }

        // 4) Final UI update (must be back on WPF Dispatcher thread)
        if (!viaBroker)
        {
            // BeginInvoke queues the dialog onto the UI thread, and awaiting the dispatcher
            // operation resumes this method once the queued work has run. The dialog's result is
            // discarded because it offers only an OK button.
            await Dispatcher.BeginInvoke(() =>
            {
                _ = ArcMessageBox.Show("From/SubmitLog", mbMessage, mbTitle,
                    MessageBoxButton.OK, MessageBoxImage.Information, "OK");
            });
        }
    }

    /// <summary>
    /// Checks if cached data is available for offline mode.
    /// First checks session for NorriFen, then falls back to checking the database for a cached NorriFen.
    /// </summary>
    /// <returns>True if cached data exists, false otherwise.</returns>
    private async Task<bool> HasCachedDataAsync()
    {
        // Any exception from the database query or the listings lookup ends in false, so a failure
        // counts as no offline data instead of propagating to the caller.
        try
        {
            // PRIMARY CHECK: If the session has no NorriFen, look for a cached one in the sync_statuses table
            if (_sessionManager?.CurrentOrganization?.NorriFen == null)
            {
                _logger.LogWarning("[MainWindow:HasCachedDataAsync] => No NorriFen in session, checking database...");

                // GetService returns null for an unregistered service, so a missing factory gives
                // false rather than an exception.
                var dbContextFactory = _serviceProvider.GetService<IDbContextFactory<VelraTixDbContext>>();
                if (dbContextFactory != null)
                {
                    await using var context = dbContextFactory.CreateDbContext();

                    // Get the most recent SyncStatus for SavedServices entity type with a cached NorriFen
                    var syncStatus = await context.SyncStatuses
                        .Where(s => s.EntityType == "SavedServices")
                        .OrderByDescending(s => s.UpdatedAt)
                        .FirstOrDefaultAsync();

                    // Only the newest SavedServices row by UpdatedAt is examined. If its EntityId
                    // is null or empty, the method returns false even when an older row holds a
                    // value.
                    if (syncStatus != null && !string.IsNullOrEmpty(syncStatus.EntityId))
                    {
                        var cachedNorriFen = syncStatus.EntityId;
                        _logger.LogInformation(
                            "[MainWindow:HasCachedDataAsync] => Found NorriFen from database: {NorriFen}",
                            cachedNorriFen);

                        // Restore NorriFen to session
                        var currentOrgCode = _sessionManager?.CurrentOrganization?.Code
                            ?? _clinicalManager?.CurrentService?.OrganisationId;

                        if (_sessionManager.CurrentOrganization == null)
                        {
                            // A new organization takes its Code from the session, then from the
                            // clinical manager's current service OrganisationId, then an empty
                            // string.
                            _sessionManager.UpdateOrganization(new ClinicalSystemOrganisation
                            {
                                Code = currentOrgCode ?? string.Empty,
                                NorriFen = cachedNorriFen
                            });
                            _logger.LogInformation(
                                "[MainWindow:HasCachedDataAsync] => Created organization with NorriFen from database: {NorriFen}",
                                cachedNorriFen);
                        }
                        else
                        {
                            // An existing organization keeps its code and only gains the restored
                            // NorriFen.
                            _sessionManager.UpdateOrganizationNorriFen(cachedNorriFen);
                            _logger.LogInformation(
                                "[MainWindow:HasCachedDataAsync] => Updated organization with NorriFen from database: {NorriFen}",
                                cachedNorriFen);
                        }
                    }
                    else
                    {
                        _logger.LogWarning(
                            "[MainWindow:HasCachedDataAsync] => No cached NorriFen found in sync_statuses table");
                        return false;
                    }
                }
                else
                {
                    _logger.LogWarning("[MainWindow:HasCachedDataAsync] => DbContextFactory not available");
                    return false;
                }
            }

            // SECONDARY CHECK: Verify cached listings exist for this organization
            var cacheService = _serviceProvider.GetService<IListingsCacheService>();
            // The same null-means-unregistered rule applies here, and it also covers the case
            // where a NorriFen was already in the session.
            if (cacheService == null)
            {
                _logger.LogWarning("[MainWindow:HasCachedDataAsync] => ListingsCacheService not available");
                return false;
            }

            // The session organization was either present on entry or set just above, so
            // CurrentOrganization is non-null here; its NorriFen keys the listings lookup.
            var cachedResult = await cacheService.GetCachedListingsAsync(
                _sessionManager.CurrentOrganization.NorriFen,
                Core.Enums.CacheSource.LocalCache);

            // A null result or a null Listings makes the lifted comparison false, as does an empty
            // list. For example, a Count of 0 gives false and a Count of 3 gives true.
            var hasCachedData = cachedResult?.Listings?.Count > 0;
            _logger.LogInformation(
                "[MainWindow:HasCachedDataAsync] => Cache check result: {HasCache}, Count: {Count}",
                hasCachedData,
                cachedResult?.Listings?.Count ?? 0);

            return hasCachedData;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[MainWindow:HasCachedDataAsync] => Error checking cache availability");
            return false;
        }
    }

    /// <summary>
    /// The steps run in a fixed order: prepare the background context, save, record the decision,
    /// complete the load trace, and notify. The trace is completed before any notification is sent.
    /// </summary>
    private async Task CompleteBackgroundTriageSaveAsync(
        ProactiveAlertPatientSnapshot snapshot,
        CancellationToken cancellationToken,
        RisingRiskConfirmationResponse analysis,
        string flowId,
        string? cohort,
        string? pathway,
        PatientLoadTrace? load,
        bool alertWasShown,
        string successReason,
        bool notifyClinician)
    {
        EnsureModernAltatecBackgroundContextCurrent(snapshot, cancellationToken);
        // A non-null record means the save succeeded; failureReason is read only when the record
        // is null.
        var (record, failureReason) = await SaveBackgroundTriageRecordAsync(
            snapshot, analysis, flowId, cancellationToken, cohort, pathway);

        var saved = record != null;
        // A decision is recorded only for a successful save where
        // UseProactiveCareDecisionFor(load) holds. alertWasShown then chooses between recording an
        // abandoned alert and recording a silent save.
        if (saved && UseProactiveCareDecisionFor(load))
        {
            if (alertWasShown)
            {
                RecordAbandonedAlertSave(snapshot, record, load);
            }
            else
            {
                RecordSilentTriageSave(snapshot, record, load);
            }
        }

        // When load is null, no trace is completed. A successful save completes with ("assessed",
        // successReason). A failed save with no reason completes with ("failed",
        // "triage_save_failed").
        load?.Complete(
            saved ? "assessed" : "failed",
            saved ? successReason : (failureReason ?? "triage_save_failed"));

        // A success with notifyClinician false sends nothing. A failure always raises
        // NotifyTriageSaveFailed, whatever notifyClinician is.
        if (saved && notifyClinician)
        {
            NotifyTriageResultReady(snapshot, false);
        }
        else if (!saved)
        {
            NotifyTriageSaveFailed(snapshot);
        }
    }
}
