/*
 * Pushes queued offline referrals to two destinations: MidaTo through ReferOffline and the
 * clinical system through FileBack. Each cycle reads the pending list from _pendingReferralService
 * and handles at most SyncMaxItemsPerCycle items in order. For each item it deserializes the
 * stored JSON and calls only the systems whose stored flag is still false. Each success is written
 * at once with UpdateSyncStatusAsync. An item moves to completion through CompleteReferralAsync
 * once both systems count as synced. The return value counts items that completed or newly reached
 * a system in this cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Models;
using VelraTix.Core.Enums;
using VelraTix.Core.Extensions;
using VelraTix.Services.Interfaces;
using VelraTix.Services.Configuration;
using VelraTix.SharedLibrary;
using VelraTix.SharedLibrary.MidaTo;
using CoreModels = VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Helpers;
using VelraTix.Models.MidaTo;
using VelraTix.SharedLibrary.MidaTo.Models;
using Newtonsoft.Json;
using Serilog;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Syncs pending referrals to both MidaTo and Clinical System.
        /// Called by background sync timer.
        /// </summary>
        private async Task<int> SyncPendingReferralsToSystemsAsync()
        {
            // With no pending-referral store the method does nothing and returns zero, the same
            // result the caller gets for an empty queue.
            if (_pendingReferralService == null) return 0;

            // This outer try covers the fetch and the loop. An exception that escapes here is
            // logged and becomes a zero return rather than reaching the timer.
            try
            {
                // Get pending referrals that need syncing (not synced to either or both)
                var pending = await _pendingReferralService.GetPendingReferralsAsync();

                if (pending == null || !pending.Any()) return 0;

                // PERFORMANCE FIX: Limit items per sync cycle to prevent timer overlap
                // This ensures sync completes quickly even with many pending items
                var itemsToSync = pending.Take(SyncMaxItemsPerCycle).ToList();
                // Example: with 120 pending and a cap of 50, this logs "Processing 50 of 120".
                // Take keeps the service's order, so the first 50 are handled and the other 70 are
                // left untouched this cycle.
                _logger.LogInformationWithContext($"Processing {itemsToSync.Count} of {pending.Count} pending referrals for sync (max per cycle: {SyncMaxItemsPerCycle})");

                // This counts items that made progress in this cycle, not items visited. An item
                // that is retried and fails again adds nothing.
                int synced = 0;

                // Items run one at a time. Both system calls for an item are awaited before the
                // next item starts.
                foreach (var item in itemsToSync)
                {
                    // Per-item guard: a failure in deserialization, a network call or a store call
                    // on one referral is logged below and the loop moves to the next item.
                    try
                    {
                        // Deserialize data from stored JSON
                        var answers = JsonConvert.DeserializeObject<List<ReferralAnswerData>>(item.ReferralDataJson);
                        // Missing codes JSON becomes an empty list, and missing listing JSON
                        // becomes a default Listing. Codes can still come back null from a stored
                        // "null", which is why later uses add a fallback.
                        var codes = JsonConvert.DeserializeObject<List<SnomedCode>>(item.SnomedCodesJson ?? "[]");
                        var listing = JsonConvert.DeserializeObject<CoreModels.Listing>(item.OriginalListingDataJson ?? "{}");

                        // A skipped item gets no failure record and no status update, so its
                        // stored state is unchanged.
                        if (answers == null || listing == null)
                        {
                            _logger.LogWarningWithContext($"Failed to deserialize referral {item.Id}");
                            continue;
                        }

                        // These locals start from the stored flags. A system synced in an earlier
                        // cycle therefore counts toward completion without being called again.
                        bool jaySuccess = item.MidaToSynced;
                        bool clinicalSuccess = item.ClinicalSystemSynced;
                        ClientRecord? syncedClientRecord = null;

                        // Retrieve existing client record if already synced to MidaTo
                        if (item.MidaToSynced && !string.IsNullOrEmpty(item.MidaToClientRecordJson))
                        {
                            try
                            {
                                // Reloads the record saved when MidaTo first succeeded, so the
                                // completion step can pass that same record on.
                                syncedClientRecord = JsonConvert.DeserializeObject<ClientRecord>(item.MidaToClientRecordJson);
                                _logger.LogInformationWithContext($"Retrieved stored client record for referral {item.Id}");
                            }
                            catch (Exception ex)
                            {
                                // A corrupt stored record only loses the record. The item can
                                // still complete, passing a null client record.
                                _logger.LogWarningWithContext($"Failed to deserialize stored client record for referral {item.Id}", ex);
                                // Continue without client record
                            }
                        }

                        // Try syncing to MidaTo if not already synced and API is available
                        if (!item.MidaToSynced && _connectivityService.IsMidaToAvailable)
                        {
                            // This branch is skipped when connectivity reports MidaTo unavailable.
                            // In that case no failure is recorded and jaySuccess stays false, so
                            // at most a partial clinical sync can happen this cycle.
                            _logger.LogInformationWithContext($"Syncing referral {item.Id} to MidaTo (attempt {item.AttemptCount + 1})...");

                            // Convert to GenericReferralAnswer for ReferOffline method
                            var genericAnswers = ReferralSyncHelper.ConvertToGenericAnswers(answers);

                            // Use the same ReferOffline method as the foreground path
                            var referResult = await ReferOffline(
                                genericAnswers,
                                listing,
                                item.UserEmail,
                                codes ?? new List<SnomedCode>(),
                                "Referral");

                            // The MidaTo flag is persisted before the clinical attempt. A later
                            // exception or clinical failure on this item therefore does not undo
                            // the MidaTo result.
                            if (referResult.IsSuccess)
                            {
                                jaySuccess = true;
                                syncedClientRecord = referResult.ClientRecord;

                                // Serialize client record for storage if ID > 0 (real client created)
                                string? jayClientRecordJson = null;
                                // A successful refer can return no client record or one with Id 0;
                                // only an Id above zero is stored, so a later cycle that finds
                                // MidaToSynced set may have no stored record to reload and
                                // completes with a null record.
                                if (syncedClientRecord != null && syncedClientRecord.Id > 0)
                                {
                                    jayClientRecordJson = JsonConvert.SerializeObject(syncedClientRecord);
                                    _logger.LogInformationWithContext($"Referral {item.Id} synced to MidaTo - ClientRecord ID: {syncedClientRecord.Id}");
                                }
                                else
                                {
                                    _logger.LogInformationWithContext($"Referral {item.Id} synced to MidaTo - No ClientRecord returned (status: {referResult.StatusCode})");
                                }

                                await _pendingReferralService.UpdateSyncStatusAsync(
                                    item.Id,
                                    midaToSynced: true,
                                    clientRecordJson: jayClientRecordJson);
                            }
                            else
                            {
                                // Record failure for retry tracking
                                await _pendingReferralService.RecordFailureAsync(
                                    item.Id,
                                    referResult.ErrorMessage ?? $"MidaTo sync failed with status {referResult.StatusCode}",
                                    5);
                                // A failed refer is recorded with the returned error message, or a
                                // status-based text when there is none. jaySuccess stays false, so
                                // the item cannot complete this cycle.
                                _logger.LogWarningWithContext($"Failed to sync referral {item.Id} to MidaTo - attempt {item.AttemptCount + 1}, status: {referResult.StatusCode}");
                            }
                        }

                        // Try syncing to clinical system if not already synced
                        if (!item.ClinicalSystemSynced && _clinicalManager?.CurrentService != null)
                        {
                            // The clinical attempt does not depend on the MidaTo outcome; it needs
                            // only a current clinical service. The message is the value of the
                            // first answer whose FormField is "message", or an empty string when
                            // none matches.
                            _logger.LogInformationWithContext($"Syncing referral {item.Id} to Clinical System...");

                            // Get message from answers
                            var message = answers.FirstOrDefault(a => a.FormField == "message")?.Value ?? "";

                            // Create file back request using CoreModels.FilebackRequest (the type FileBack actually expects)
                            var fileBackRequest = new CoreModels.FilebackRequest(
                                $"Referral to {listing.Title}",
                                message,
                                codes ?? new(),
                                "velratix_standard_flow"
                            );

                            // When FileBack returns false, the clinical flag stays unset and,
                            // unlike the MidaTo path, no failure or attempt is recorded.
                            if (await _clinicalManager.CurrentService.FileBack(fileBackRequest))
                            {
                                clinicalSuccess = true;

                                await _pendingReferralService.UpdateSyncStatusAsync(
                                    item.Id,
                                    clinicalSystemSynced: true);

                                _logger.LogInformationWithContext($"Referral {item.Id} synced to Clinical System");
                            }
                            else
                            {
                                _logger.LogWarningWithContext($"Failed to sync referral {item.Id} to Clinical System");
                            }
                        }

                        // If both synced (either first time or already was), move to completed_referrals
                        if (jaySuccess && clinicalSuccess)
                        {
                            // This is reached when both systems succeed now, or when one was
                            // already stored and the other succeeds now. It is also reached when
                            // both flags were already stored true.
                            _logger.LogInformationWithContext($"Both systems synced for referral {item.Id}, marking as completed");

                            // Convert ClientRecord to SharedLibrary.MidaTo.Models.ClientRecord for CompleteReferralAsync
                            SharedLibrary.MidaTo.Models.ClientRecord? clientRecord = null;
                            // Each field is copied into the shared-library record type, and a null
                            // SnomedCodes becomes an empty list. With no synced record, null is
                            // passed to CompleteReferralAsync.
                            if (syncedClientRecord != null)
                            {
                                clientRecord = new SharedLibrary.MidaTo.Models.ClientRecord
                                {
                                    Id = syncedClientRecord.Id,
                                    ClientId = syncedClientRecord.ClientId,
                                    PersonId = syncedClientRecord.PersonId,
                                    Content = syncedClientRecord.Content,
                                    Title = syncedClientRecord.Title,
                                    DateOf = syncedClientRecord.DateOf,
                                    TypeOf = syncedClientRecord.TypeOf,
                                    CreatedAt = syncedClientRecord.CreatedAt,
                                    UpdatedAt = syncedClientRecord.UpdatedAt,
                                    SnomedCodes = syncedClientRecord.SnomedCodes?.ToList() ?? new List<string>()
                                };
                            }

                            // Move to completed_referrals table
                            await _pendingReferralService.CompleteReferralAsync(item.Id, clientRecord, true);

                            _logger.LogInformationWithContext($"Referral {item.Id} marked as completed and moved to completed_referrals");
                            // Only completions and new partial progress increment the count.
                            synced++;
                        }
                        else if (jaySuccess || clinicalSuccess)
                        {
                            // A partial result counts only if a system succeeded for the first
                            // time in this cycle. Example: MidaTo stored true with the clinical
                            // call failing again adds nothing. MidaTo newly succeeding with the
                            // clinical call failing adds one.
                            _logger.LogInformationWithContext($"Partial sync for referral {item.Id} - MidaTo: {jaySuccess}, Clinical: {clinicalSuccess}");
                            if ((jaySuccess && !item.MidaToSynced) || (clinicalSuccess && !item.ClinicalSystemSynced))
                                synced++;
                        }

                        // Rate limiting: Add delay between items to prevent overwhelming the API
                        if (SyncDelayMs > 0)
                        {
                            // The delay follows every item that reaches this point, including
                            // items that made no progress. Items that hit continue or throw skip
                            // it. Example: with 50 items and a 200 ms setting, the cycle spends up
                            // to 10 seconds waiting.
                            _logger.LogDebug($"Rate limiting: waiting {SyncDelayMs}ms before next sync item");
                            await Task.Delay(SyncDelayMs);
                        }

                        // Clear references to help GC
                        answers = null;
                        codes = null;
                        listing = null;
                        syncedClientRecord = null;
                    }
                    catch (Exception ex)
                    {
                        // Any status already written for this item before the exception, such as a
                        // MidaTo success, stays in the store.
                        _logger.LogErrorWithContext($"Error syncing referral {item.Id}", ex);
                    }
                }

                // Log if there are more items to process in next cycle
                if (pending.Count > itemsToSync.Count)
                {
                    // The remainder is pending minus handled; for example, 120 - 50 = 70.
                    _logger.LogInformationWithContext($"Referral sync cycle complete. {pending.Count - itemsToSync.Count} items remaining for next cycle.");
                }

                return synced;
            }
            catch (Exception ex)
            {
                // Failures here, including a failed fetch of the pending list, report zero synced
                // even if some items were already updated before the exception.
                _logger.LogErrorWithContext($"Error in SyncPendingReferralsToSystemsAsync", ex);
                return 0;
            }
        }
    }
}
