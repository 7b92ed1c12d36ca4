using VelraTix.Core.Extensions;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Models.MidaTo;
using VelraTix.Models.Misc;
using VelraTix.Services.Interfaces;
using VelraTix.Services.OfflineReferral;
using VelraTix.SessionManager.Interfaces;
using VelraTix.SharedLibrary.ClinicalObserver.Clinics;
using VelraTix.SharedLibrary.MidaTo;
using VelraTix.SharedLibrary.MidaTo.Models;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace VelraTix.PlatformServices;

public partial class MidaToService
{

    #region CHECK PENDING REFERRALS

    /// <summary>
    /// Synchronizes pending referrals to configured backend systems (MidaTo and/or Clinical System).
    /// Weighs referrals and syncs up to MaxItemsPerCycle to prevent machine/API overload.
    /// </summary>
    /// <returns>
    /// number of referrals synced (fully or partially)
    /// </returns>
    public async Task<int> SyncPendingReferralsToSystemsAsync()
    {
        // With no pending referral service there is nothing to read, so the cycle reports 0
        // synced.
        if (_pendingReferralService == null)
            return 0;

        try
        {
            // Weigh: how many pending referrals exist?
            var allPending = await _pendingReferralService.GetPendingReferralsAsync();
            // An empty or null pending list ends the cycle with 0 synced.
            if (allPending == null || !allPending.Any())
                return 0;

            // Weigh: limit batch size to prevent machine/API exhaustion
            var batchToProcess = allPending.Take(SyncMaxItemsPerCycle).ToList();
            _logger.LogInformationWithContext(
                $"Processing {batchToProcess.Count} of {allPending.Count} pending referrals for sync (max per cycle: {SyncMaxItemsPerCycle})",
                methodName: nameof(SyncPendingReferralsToSystemsAsync));

            var syncedCount = 0;
            var backoffBase = SyncBackoffBaseMs;

            foreach (var pending in batchToProcess)
            {
                try
                {
                    // Deserialize the referral data
                    var answers = JsonConvert.DeserializeObject<List<ReferralAnswerData>>(pending.ReferralDataJson);
                    // Missing SNOMED codes or listing JSON fall back to an empty array or object,
                    // so only the answers JSON is required.
                    var snomedCodes = JsonConvert.DeserializeObject<List<SnomedCode>>(pending.SnomedCodesJson ?? "[]");
                    var listing = JsonConvert.DeserializeObject<Listing>(pending.OriginalListingDataJson ?? "{}");

                    // An item that cannot be read is skipped without recording a failure, and it
                    // is picked up again every cycle.
                    if (answers == null || listing == null)
                    {
                        _logger.LogWarningWithContext(
                            $"Failed to deserialize referral {pending.Id}",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        continue;
                    }

                    // These start from the stored flags rather than false, so a referral already
                    // accepted by one system in an earlier cycle can still reach completion once
                    // the other system succeeds in this cycle.
                    var midaToSuccess = pending.MidaToSynced;
                    var clinicalSuccess = pending.ClinicalSystemSynced;
                    VelraTix.Models.MidaTo.ClientRecord? clientRecordForPendingRef = null;

                    // If MidaTo was already synced, retrieve stored ClientRecord
                    if (pending.MidaToSynced && !string.IsNullOrEmpty(pending.MidaToClientRecordJson))
                    {
                        try
                        {
                            // A referral already synced to MidaTo in an earlier cycle is not
                            // resubmitted. Its client record is read back from storage so
                            // completion can still pass it on. If this read fails, completion goes
                            // ahead with a null record.
                            clientRecordForPendingRef = JsonConvert.DeserializeObject<VelraTix.Models.MidaTo.ClientRecord>(pending.MidaToClientRecordJson);
                            _logger.LogInformationWithContext(
                                $"Retrieved stored client record for referral {pending.Id}",
                                methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarningWithContext(
                                $"Failed to deserialize stored client record for referral {pending.Id}",
                                ex,
                                methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        }
                    }

                    // Try MidaTo sync if not already done and API is available
                    if (!pending.MidaToSynced && _connectivityService.IsMidaToAvailable)
                    {
                        _logger.LogInformationWithContext(
                            $"Syncing referral {pending.Id} to MidaTo (attempt {pending.AttemptCount + 1})...",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));

                        var genericAnswers = ReferralSyncHelper.ConvertToGenericAnswers(answers);

                        // Only the MidaTo path converts answers to the generic form. The clinical
                        // path reads the raw answers.
                        var submitResult = await ReferOffline(
                            genericAnswers,
                            listing,
                            pending.UserEmail,
                            snomedCodes ?? new List<SnomedCode>(),
                            "Referral").ConfigureAwait(false);

                        if (submitResult.IsSuccess)
                        {
                            midaToSuccess = true;
                            // IMPORTANT: Store the ClientRecord from API response, not null/empty JSON
                            clientRecordForPendingRef = submitResult.ClientRecord;
                            
                            // Serialize complete ClientRecord for storage
                            string? clientRecordJson = null;
                            // A successful submit may come back without a record. Only a record
                            // with a positive Id is kept, so an empty or zero-Id record is stored
                            // as null instead of being serialized.
                            if (clientRecordForPendingRef != null && clientRecordForPendingRef.Id > 0)
                            {
                                clientRecordJson = JsonConvert.SerializeObject(clientRecordForPendingRef);
                                _logger.LogInformationWithContext(
                                    $"Referral {pending.Id} synced to MidaTo - ClientRecord ID: {clientRecordForPendingRef.Id}",
                                    methodName: nameof(SyncPendingReferralsToSystemsAsync));
                            }
                            else
                            {
                                _logger.LogInformationWithContext(
                                    $"Referral {pending.Id} synced to MidaTo - No ClientRecord returned (status: {submitResult.StatusCode})",
                                    methodName: nameof(SyncPendingReferralsToSystemsAsync));
                            }
                            
                            // The MidaTo flag is saved at once, before the clinical attempt, so
                            // an exception or clinical failure later in this item does not cause
                            // the referral to be submitted to MidaTo again next cycle.
                            await _pendingReferralService.UpdateSyncStatusAsync(
                                pending.Id,
                                midaToSynced: true,
                                syncedClientRecordJson: clientRecordJson);
                        }
                        else
                        {
                            // Only a MidaTo failure is recorded here, with a retry limit of 5.
                            // The log below reports the attempt number as AttemptCount + 1 because
                            // the count read at load time does not include this attempt.
                            await _pendingReferralService.RecordFailureAsync(
                                pending.Id,
                                submitResult.ErrorMessage ?? $"MidaTo sync failed with status {submitResult.StatusCode}",
                                maxRetries: 5);
                            _logger.LogWarningWithContext(
                                $"Failed to sync referral {pending.Id} to MidaTo - attempt {pending.AttemptCount + 1}, status: {submitResult.StatusCode}",
                                methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        }
                    }

                    // Try Clinical System sync if not already done and service is available
                    if (!pending.ClinicalSystemSynced && _clinicalManager?.CurrentService != null)
                    {
                        _logger.LogInformationWithContext(
                            $"Syncing referral {pending.Id} to Clinical System...",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));

                        // An answer whose FormField is exactly "message" supplies the fileback
                        // text. If it is missing or its value is null, an empty message is sent.
                        var message = answers.FirstOrDefault(a => a.FormField == "message")?.Value ?? "";
                        var filebackRequest = new FilebackRequest(
                            $"Referral to {listing.Title}",
                            message,
                            snomedCodes ?? new List<SnomedCode>(),
                            summaryReference: "velratix_standard_flow");

                        // A false result is only logged. The clinical flag stays unset, so the
                        // referral is tried again next cycle.
                        var clinicalResult = await _clinicalManager.CurrentService.FileBack(filebackRequest);

                        if (clinicalResult)
                        {
                            clinicalSuccess = true;
                            await _pendingReferralService.UpdateSyncStatusAsync(
                                pending.Id,
                                clinicalSystemSynced: true);
                            _logger.LogInformationWithContext(
                                $"Referral {pending.Id} synced to Clinical System",
                                methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        }
                        else
                        {
                            _logger.LogWarningWithContext(
                                $"Failed to sync referral {pending.Id} to Clinical System",
                                methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        }
                    }

                    // If both systems synced, mark as completed and move to completed_referrals
                    if (midaToSuccess && clinicalSuccess)
                    {
                        _logger.LogInformationWithContext(
                            $"Both systems synced for referral {pending.Id}, marking as completed",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));

                        // Convert VelraTix ClientRecord to MidaTo ClientRecord for CompleteReferralAsync
                        VelraTix.SharedLibrary.MidaTo.Models.ClientRecord? midaToClientRecord = null;
                        if (clientRecordForPendingRef != null)
                        {
                            // Completion needs the shared library's ClientRecord type, so the
                            // fields are copied one by one. SnomedCodes becomes an empty list when
                            // null.
                            midaToClientRecord = new VelraTix.SharedLibrary.MidaTo.Models.ClientRecord
                            {
                                Id = clientRecordForPendingRef.Id,
                                ClientId = clientRecordForPendingRef.ClientId,
                                PersonId = clientRecordForPendingRef.PersonId,
                                Content = clientRecordForPendingRef.Content,
                                Title = clientRecordForPendingRef.Title,
                                DateOf = clientRecordForPendingRef.DateOf,
                                TypeOf = clientRecordForPendingRef.TypeOf,
                                SnomedCodes = clientRecordForPendingRef.SnomedCodes?.ToList() ?? new List<string>(),
                                CreatedAt = clientRecordForPendingRef.CreatedAt,
                                UpdatedAt = clientRecordForPendingRef.UpdatedAt
                            };
                        }

                        // Completion runs only when both flags are true, either from this cycle or
                        // from stored state. Afterwards the item leaves the pending set.
                        await _pendingReferralService.CompleteReferralAsync(
                            pending.Id,
                            midaToClientRecord,
                            clinicalSystemSynced: true);

                        _logger.LogInformationWithContext(
                            $"Referral {pending.Id} marked as completed and moved to completed_referrals",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        syncedCount++;
                    }
                    else if (midaToSuccess || clinicalSuccess)
                    {
                        // Partial success
                        _logger.LogInformationWithContext(
                            $"Partial sync for referral {pending.Id} - MidaTo: {midaToSuccess}, Clinical: {clinicalSuccess}",
                            methodName: nameof(SyncPendingReferralsToSystemsAsync));
                        // A partial success made in this cycle still counts toward the return value. For example, one
                        // referral completed and one with only MidaTo done returns 2.
                        if ((midaToSuccess && !pending.MidaToSynced) || (clinicalSuccess && !pending.ClinicalSystemSynced))
                            syncedCount++;
                    }

                    // Weigh: small delay between items to avoid overwhelming the system
                    if (SyncDelayMs > 0)
                    {
                        _logger.LogDebug(
                            $"Rate limiting: waiting {SyncDelayMs}ms before next sync item");
                        // The pause runs after each item that reaches this point, to spread calls
                        // over time.
                        await Task.Delay(SyncDelayMs);
                    }
                }
                catch (Exception ex)
                {
                    // A failure in one item is logged and the loop moves on, so one bad referral
                    // cannot stop the rest of the batch.
                    _logger.LogErrorWithContext(
                        $"Error syncing referral {pending.Id}",
                        ex: ex,
                        methodName: nameof(SyncPendingReferralsToSystemsAsync));
                }
            }

            // Report remaining items
            if (allPending.Count > batchToProcess.Count)
            {
                _logger.LogInformationWithContext(
                    $"Referral sync cycle complete. {allPending.Count - batchToProcess.Count} items remaining for next cycle.",
                    methodName: nameof(SyncPendingReferralsToSystemsAsync));
            }

            return syncedCount;
        }
        catch (Exception ex)
        {
            _logger.LogErrorWithContext(
                "Error in SyncPendingReferralsToSystemsAsync",
                ex: ex,
                methodName: nameof(SyncPendingReferralsToSystemsAsync));
            // An error outside any single item, such as a failed pending list read, is logged and
            // the cycle reports 0 synced.
            return 0;
        }
    }
    #endregion
}
