/*
 * Runs one sync cycle for signpostings held in the pending store. Each cycle takes up to
 * SyncMaxItemsPerCycle items and sends each one to MidaTo and, by file-back, to the current
 * clinical system. Each step runs only if its stored flag is unset, and each success is persisted
 * separately, so later cycles retry only the target still missing. Items done on both sides are
 * completed. Per-item errors are logged and skipped. The method returns how many items made
 * progress, with an optional delay between items.
 */
using System.Linq;
using VelraTix.Services.Interfaces;

namespace VelraTix.PlatformServices
{
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Text.Json;
    using VelraTix.Core;
    using VelraTix.Core.Enums;
    using VelraTix.Core.Extensions;
    using VelraTix.Core.Interfaces;
    using VelraTix.Core.Models;
    using VelraTix.Models;
    using VelraTix.Models.MidaTo;
    using Microsoft.Extensions.Logging;
    using Newtonsoft.Json;

    public partial class MidaToService
    {
        public async Task<int> SyncPendingSignpostingsToSystemsAsync()
        {
            // With no pending store there is nothing to sync, so the cycle reports 0.
            if (_pendingSignpostingService == null) return 0;

            try
            {
                var pendingItems = await _pendingSignpostingService.GetPendingSignpostingsAsync();
                if (pendingItems == null || !pendingItems.Any()) return 0;
                
                // Take keeps list order; for example 25 pending with a maximum of 10 processes the
                // first 10 and leaves 15 for later cycles.
                var itemsToSync = pendingItems.Take(SyncMaxItemsPerCycle).ToList();
                
                _logger.LogInformationWithContext($"Processing {itemsToSync.Count} of {pendingItems.Count} pending signpostings for sync (max per cycle: {SyncMaxItemsPerCycle})");
                
                int successCount = 0;
                foreach (var pending in itemsToSync)
                {
                    try
                    {
                        // Deserialize selections from JSON
                        var selectedListingIds = JsonConvert.DeserializeObject<List<int>>(pending.ListingIdsJson);
                        // A null SnomedCodesJson is treated as an empty code list.
                        var selectedSnomedCodes = JsonConvert.DeserializeObject<List<string>>(pending.SnomedCodesJson ?? "[]");

                        // A null or empty listing list skips the item without updating its stored
                        // status.
                        if (selectedListingIds == null || !selectedListingIds.Any()) 
                        {
                            _logger.LogWarningWithContext($"Failed to deserialize signposting {pending.Id}");
                            continue;
                        }

                        // Starting from the stored flags lets an item finished on one side in an
                        // earlier cycle still count as successful there in step 3.
                        bool jaSuccess = pending.MidaToSynced; // Already synced
                        bool csSuccess = pending.ClinicalSystemSynced; // Already synced
                        string clientRecordId = pending.ClientRecordId;

                        // ✅ STEP 1: Sync to MidaTo (if not already synced)
                        if (!pending.MidaToSynced && _connectivityService.IsMidaToAvailable)
                        {
                            // When connectivity reports MidaTo unavailable this step is skipped,
                            // not failed, and jaSuccess keeps its stored value.
                            _logger.LogInformationWithContext($"Syncing signposting {pending.Id} to MidaTo...");

                            // A null return is treated as failure. Enum.Parse throws on a stored
                            // ClinicalSystem string that is not a member name, which sends the
                            // item to the catch block below.
                            var clientRecord = await Signpost(
                                pending.PatientEmail,
                                pending.PatientFirstName,
                                pending.PatientLastName,
                                pending.PatientNhsNumber,
                                pending.PatientPostcode,
                                pending.Message,
                                selectedListingIds,
                                pending.SendReminder,
                                selectedSnomedCodes ?? new List<string>(),
                                Enum.Parse<ClinicalSystem>(pending.ClinicalSystem),
                                pending.UserEmail,
                                "",
                                "velratix_standard_flow",
                                "",
                                "");

                            if (clientRecord != null)
                            {
                                jaSuccess = true;
                                clientRecordId = clientRecord.Id.ToString();
                                // Persist the MidaTo success at once so a later clinical-system
                                // failure or crash does not cause a duplicate referral.
                                await _pendingSignpostingService.UpdateSyncStatusAsync(
                                    pending.Id,
                                    midaToSynced: true,
                                    clinicalSystemSynced: null,
                                    clientRecordId: clientRecord.Id.ToString(),
                                    clientRecordTitle: clientRecord.Title,
                                    clientRecordDate: DateTime.Parse(clientRecord.DateOf));
                                _logger.LogInformationWithContext($"✅ Signposting {pending.Id} synced to MidaTo");
                            }
                            else
                            {
                                _logger.LogWarningWithContext($"Failed to sync signposting {pending.Id} to MidaTo");
                            }
                        }
                        
                        // ✅ STEP 2: Sync to Clinical System (if not already synced)
                        if (!pending.ClinicalSystemSynced && _clinicalManager?.CurrentService != null)
                        {
                            // Skipped when no clinical service is current. The title falls back to
                            // a count, for example 3 listings gives "Signposting to 3 service(s)",
                            // and the date falls back to DateTime.Now.
                            _logger.LogInformationWithContext($"Syncing signposting {pending.Id} to Clinical System...");
                            
                            // Build filebackRequest for clinical system
                            var filebackRequest = new FilebackRequest(
                                title: pending.ClientRecordTitle ?? $"Signposting to {selectedListingIds.Count} service(s)",
                                message: pending.Message,
                                codes: selectedSnomedCodes?.Select(code => new SnomedCode { Code = code }).ToList() ?? new List<SnomedCode>(),
                                origin: "velratix_standard_flow",
                                dateTime: pending.ClientRecordDate ?? DateTime.Now
                            );
                            
                            // File-back runs even if the MidaTo step failed in this cycle, so the
                            // two targets progress independently.
                            bool csResult = await _clinicalManager.CurrentService.FileBack(filebackRequest);
                            
                            // A false result leaves the clinical flag unset, so the next cycle
                            // tries the file-back again.
                            if (csResult)
                            {
                                csSuccess = true;
                                // Only the clinical-system flag is passed here; the MidaTo data
                                // was stored by step 1.
                                await _pendingSignpostingService.UpdateSyncStatusAsync(pending.Id, clinicalSystemSynced: true);
                                _logger.LogInformationWithContext($"✅ Signposting {pending.Id} synced to Clinical System");
                            }
                            else
                            {
                                _logger.LogWarningWithContext($"Failed to sync signposting {pending.Id} to Clinical System");
                            }
                        }

                        // ✅ STEP 3: Mark as complete and remove from pending if both succeed
                        if (jaSuccess && csSuccess)
                        {
                            // The client record ID is the one step 1 got in this cycle, or the
                            // one stored by an earlier cycle.
                            await _pendingSignpostingService.CompleteSignpostingAsync(
                                pending.Id,
                                clientRecordId,
                                jaSuccess,
                                csSuccess);
                            
                            // Completion requires both flags, whether they were set in this cycle
                            // or stored earlier.
                            successCount++;
                            _logger.LogInformationWithContext($"✅ Signposting {pending.Id} fully completed");
                        }
                        else if (jaSuccess || csSuccess)
                        {
                            // Partial success - progress was made, count it
                            successCount++;
                        }

                        // ✅ RATE LIMITING: Add delay between items to prevent overwhelming external APIs
                        if (SyncDelayMs > 0)
                        {
                            // The delay follows every item that reaches this point, including the
                            // last one. Items that hit continue or throw skip it.
                            _logger.LogDebug($"Rate limiting: waiting {SyncDelayMs}ms before next sync item");
                            await Task.Delay(SyncDelayMs);
                        }
                        
                        selectedListingIds = null;
                        selectedSnomedCodes = null;
                    }
                    catch (Exception ex)
                    {
                        // One item's failure does not stop the loop; whatever that item persisted
                        // before the exception stays.
                        _logger.LogErrorWithContext($"Error syncing signposting {pending.Id}", ex);
                    }
                }

                // Log remaining items for next cycle
                if (pendingItems.Count > itemsToSync.Count)
                {
                    // Example: 25 pending with 10 processed logs 15 remaining.
                    _logger.LogInformationWithContext($"Signposting sync cycle complete. {pendingItems.Count - itemsToSync.Count} items remaining for next cycle.");
                }

                // Counts both complete and partial items. For example, 4 complete, 3 partial and 3
                // with no success give 7. An item whose earlier stored flag is true still counts
                // even if its other step fails again.
                return successCount;
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error in SyncPendingSignpostingsToSystemsAsync", ex);
                // Reached for errors outside the per-item handler, such as reading the pending
                // list, and reports 0.
                return 0;
            }
        }
    }
}
