/*
 * Drains two local retry queues into the MidaTo API and runs two lookups against directory and
 * search endpoints. The two sync methods share one shape. They return 0 when their queue service
 * is absent or MidaTo is reported unavailable, and they take at most SyncMaxItemsPerCycle items.
 * Each item is posted; on success it is deleted or completed, and on failure its error is
 * recorded. They pause SyncDelayMs between items and return how many synced, and items beyond the
 * cap stay queued for the next call. GetCategories and GetMarketplaceServices share _client and
 * the _safeHttp wrapper and return empty results rather than throwing when a call fails.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Enums;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Extensions;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Providers;
using VelraTix.Core.Responses;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using VelraTix.Core.Models.OfflineReferral;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Syncs pending Amplitude events to MidaTo.
        /// Anonymous events are sent to the amplitude_track_anonymous endpoint.
        /// </summary>
        private async Task<int> SyncPendingAmplitudeEventsAsync()
        {
            // With no queue service configured there is nothing to read, so the cycle reports zero
            // synced without logging anything.
            if (_pendingAmplitudeEventService == null)
            {
                return 0;
            }

            // Availability is checked once up front; unlike the health-check loop it is not
            // rechecked per item, so a drop mid-batch shows up as HTTP failures recorded against
            // each remaining event.
            if (!_connectivityService.IsMidaToAvailable)
            {
                _logger.LogInformationWithContext("MidaTo not available - skipping Amplitude events sync");
                return 0;
            }

            try
            {
                var pendingEvents = await _pendingAmplitudeEventService.GetPendingEventsAsync();
                if (pendingEvents == null || !pendingEvents.Any())
                {
                    // No items to sync (normal when queue is empty)
                    return 0;
                }

                // Limit batch size per cycle for rate limiting
                var itemsToProcess = pendingEvents.Take(SyncMaxItemsPerCycle).ToList();
                // Only the first SyncMaxItemsPerCycle events, in the order the service returned
                // them, are handled; with a cap of 10 and 25 pending, 10 are sent and the closing
                // log reports 15 left.
                _logger.LogInformationWithContext($"Processing {itemsToProcess.Count} of {pendingEvents.Count} pending Amplitude events for sync (max per cycle: {SyncMaxItemsPerCycle})");

                int syncedCount = 0;

                foreach (var pendingEvent in itemsToProcess)
                {
                    try
                    {
                        // EventDataJson holds the whole serialized item. A null result is logged
                        // and skipped with no failure recorded and no deletion, so the event stays
                        // queued, and the continue also skips the rate-limit delay. Malformed JSON
                        // throws instead and lands in the per-item catch.
                        var eventItem = JsonConvert.DeserializeObject<AmplitudeItem>(pendingEvent.EventDataJson);
                        if (eventItem == null)
                        {
                            _logger.LogWarningWithContext($"Failed to deserialize event {pendingEvent.Id}");
                            continue;
                        }

                        // Ensure joy_organization_id is set
                        if (string.IsNullOrEmpty(eventItem.joy_organization_id))
                        {
                            // Blank organisation and clinical system values are filled from this
                            // service's own settings before sending.
                            eventItem.joy_organization_id = NorriFen;
                        }

                        // Ensure clinical_system is set
                        if (string.IsNullOrEmpty(eventItem.clinical_system))
                        {
                            eventItem.clinical_system = ClinicalSystem.ToString();
                        }

                        // Stays false unless the POST returns a success status; only then is the
                        // event deleted and counted.
                        bool success = false;

                        // Use different endpoint for anonymous events (no NHS number)
                        if (pendingEvent.IsAnonymous)
                        {
                            // Anonymous event - use custom endpoint with a token generated at sync time (with fresh timestamp)
                            var timestamp = EpochTime.GetIntDate(DateTime.UtcNow).ToString();

                            // Encrypt the anonymous token
                            var jct = EncryptAnonymousToken(timestamp, eventItem.clinical_system ?? "", eventItem.device_id ?? "");

                            // Update eventItem with fresh token and timestamp
                            eventItem.jct = jct;
                            // The token is built at send time, not when the event was queued. The
                            // current time in whole seconds since the Unix epoch, the clinical
                            // system and the device ID (nulls passed as empty strings) are
                            // encrypted into jct. That same timestamp string then replaces the
                            // event's time, so the sent time matches the token.
                            eventItem.time = timestamp;

                            // Anonymous items use their own endpoint; the JSON is serialized only
                            // after jct and time are overwritten, so the payload carries the fresh
                            // values.
                            var url = $"{VelraTixApiUrl}/amplitude_track_anonymous";
                            var json = JsonConvert.SerializeObject(eventItem);

                            try
                            {
                                using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
                                using var response = await _client.PostAsync(url, jsonContent);
                                // EnsureSuccessStatusCode throws on any non-2xx status, which
                                // routes HTTP errors into the same catch as network errors.
                                response.EnsureSuccessStatusCode();
                                success = true;
                                _logger.LogInformationWithContext($"Synced anonymous event {pendingEvent.Id} to MidaTo");
                            }
                            catch (Exception ex)
                            {
                                _logger.LogWarningWithContext($"Failed to sync anonymous event {pendingEvent.Id} to MidaTo", ex);
                                // The failure is recorded on the queue item and the item is kept;
                                // if RecordFailureAsync itself throws, that exception escapes to
                                // the per-item catch below.
                                await _pendingAmplitudeEventService.RecordFailureAsync(pendingEvent.Id, ex.Message);
                            }
                        }
                        else
                        {
                            // Regular event with NHS number - use standard track endpoint
                            var url = $"{VelraTixApiUrl}/amplitude_track";
                            // Non-anonymous events are sent as stored, apart from the two defaults
                            // filled in above.
                            var json = JsonConvert.SerializeObject(eventItem);

                            try
                            {
                                using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
                                using var response = await _client.PostAsync(url, jsonContent);
                                response.EnsureSuccessStatusCode();
                                success = true;
                                _logger.LogInformationWithContext($"Synced event {pendingEvent.Id} to MidaTo");
                            }
                            catch (Exception ex)
                            {
                                _logger.LogWarningWithContext($"Failed to sync event {pendingEvent.Id} to MidaTo", ex);
                                await _pendingAmplitudeEventService.RecordFailureAsync(pendingEvent.Id, ex.Message);
                            }
                        }

                        // Deletion happens only after a confirmed 2xx. If DeleteEventAsync throws,
                        // the per-item catch logs it, syncedCount is not incremented and the event
                        // remains queued.
                        if (success)
                        {
                            // Delete the successfully synced event
                            await _pendingAmplitudeEventService.DeleteEventAsync(pendingEvent.Id);
                            syncedCount++;
                        }

                        // Rate limit protection: delay between each sync attempt
                        if (SyncDelayMs > 0)
                        {
                            // The pause follows every item that reaches this point, successful or
                            // failed, so a batch of N items waits N times the delay, including
                            // after the last one.
                            _logger.LogDebug($"Rate limiting: waiting {SyncDelayMs}ms before next sync item");
                            await Task.Delay(SyncDelayMs);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Keeps one bad event, such as malformed JSON, from stopping the rest of
                        // the batch; nothing is recorded against the item here.
                        _logger.LogErrorWithContext($"Error syncing event {pendingEvent.Id}", ex);
                    }
                }

                // Log if there are remaining items for next sync cycle
                if (pendingEvents.Count > itemsToProcess.Count)
                {
                    // The difference between the full pending count and the processed slice is
                    // what a later call will pick up.
                    _logger.LogInformationWithContext($"Amplitude events sync cycle complete. {pendingEvents.Count - itemsToProcess.Count} items remaining for next cycle.");
                }

                return syncedCount;
            }
            catch (Exception ex)
            {
                // Errors outside the loop, such as GetPendingEventsAsync failing, yield 0 for the
                // whole cycle.
                _logger.LogErrorWithContext("Error in SyncPendingAmplitudeEventsAsync", ex);
                return 0;
            }
        }

        /// <summary>
        /// Syncs pending health checks to MidaTo
        /// </summary>
        private async Task<int> SyncPendingHealthChecksAsync()
        {
            // Same early exits as the event sync: no queue service or MidaTo unavailable means
            // zero synced.
            if (_pendingHealthCheckService == null)
            {
                return 0;
            }

            // Check MidaTo availability for sync
            if (!_connectivityService.IsMidaToAvailable)
            {
                _logger.LogInformationWithContext("MidaTo not available - skipping Health Checks sync");
                return 0;
            }

            try
            {
                // Get all pending health checks
                var pendingHealthChecks = await _pendingHealthCheckService.GetPendingHealthChecksAsync();
                if (pendingHealthChecks == null || !pendingHealthChecks.Any())
                {
                    // No items to sync (normal when queue is empty)
                    return 0;
                }

                // Limit batch size per cycle for rate limiting
                var itemsToProcess = pendingHealthChecks.Take(SyncMaxItemsPerCycle).ToList();
                _logger.LogInformationWithContext($"Processing {itemsToProcess.Count} of {pendingHealthChecks.Count} pending Health Checks for sync (max per cycle: {SyncMaxItemsPerCycle})");

                int syncedCount = 0;

                foreach (var pendingHealthCheck in itemsToProcess)
                {
                    // Status text is parsed with the case-sensitive Enum.TryParse. Empty text and
                    // text naming no member both give null rather than an error, and a numeric
                    // string parses as that underlying value.
                    try
                    {
                        // Convert to HealthCheckItem
                        var healthCheckItem = new HealthCheckItem
                        {
                            DBId = pendingHealthCheck.DBId,
                            PatientNHSNumber = pendingHealthCheck.PatientNHSNumber,
                            JoyOrganisationID = pendingHealthCheck.JoyOrganisationID,
                            DateStarted = pendingHealthCheck.DateStarted,
                            DateCompleted = pendingHealthCheck.DateCompleted,
                            Status = string.IsNullOrEmpty(pendingHealthCheck.HealthCheckStatus) 
                                ? null 
                                : Enum.TryParse<HealthCheckStatus>(pendingHealthCheck.HealthCheckStatus, out var status) 
                                    ? status 
                                    : (HealthCheckStatus?)null,
                        };

                        // Deserialize nested JSON properties
                        if (!string.IsNullOrEmpty(pendingHealthCheck.InvitesJson))
                        {
                            // Each nested section is deserialized with System.Text.Json and
                            // healthcheck_options only when its text is non-empty. A literal JSON
                            // null becomes a new empty object, while empty text leaves the
                            // property at HealthCheckItem's default. Invalid JSON throws and skips
                            // the item via the per-item catch.
                            healthCheckItem.Invites = System.Text.Json.JsonSerializer.Deserialize<HealthCheckInvites>(
                                pendingHealthCheck.InvitesJson, healthcheck_options) ?? new HealthCheckInvites();
                        }

                        if (!string.IsNullOrEmpty(pendingHealthCheck.InformationJson))
                        {
                            healthCheckItem.Information = System.Text.Json.JsonSerializer.Deserialize<HealthCheckInformation>(
                                pendingHealthCheck.InformationJson, healthcheck_options) ?? new HealthCheckInformation();
                        }

                        if (!string.IsNullOrEmpty(pendingHealthCheck.ExaminationJson))
                        {
                            healthCheckItem.Examination = System.Text.Json.JsonSerializer.Deserialize<HealthCheckExamination>(
                                pendingHealthCheck.ExaminationJson, healthcheck_options) ?? new HealthCheckExamination();
                        }

                        if (!string.IsNullOrEmpty(pendingHealthCheck.ManagementJson))
                        {
                            healthCheckItem.Management = System.Text.Json.JsonSerializer.Deserialize<HealthCheckManagement>(
                                pendingHealthCheck.ManagementJson, healthcheck_options) ?? new HealthCheckManagement();
                        }

                        if (!string.IsNullOrEmpty(pendingHealthCheck.UserContributionListJson))
                        {
                            // The contributor list follows the same rule, defaulting to an empty
                            // list when the JSON is null.
                            healthCheckItem.UserContributionList = System.Text.Json.JsonSerializer.Deserialize<List<User>>(
                                pendingHealthCheck.UserContributionListJson, healthcheck_options) ?? new List<User>();
                        }

                        // Sync to MidaTo
                        string? midaToRecordId = null;

                        // MidaToSynced and availability are checked again per item because
                        // connectivity can drop partway through a batch. If the API goes away
                        // mid-cycle, the remaining unsynced items are skipped without recording a
                        // failure, so their attempt counts stay the same.
                        if (!pendingHealthCheck.MidaToSynced && _connectivityService.IsMidaToAvailable)
                        {
                            // AttemptCount is only read for this log line; this method never
                            // changes it directly.
                            _logger.LogInformationWithContext($"Syncing health check {pendingHealthCheck.Id} to MidaTo (attempt {pendingHealthCheck.AttemptCount + 1})...");

                            var url = $"{VelraTixApiUrl}/health-check-assessments";
                            // An empty DBId is treated as new and POSTed to the collection. A
                            // non-empty DBId sends a PATCH to the collection path plus the patient
                            // number, so the update is addressed by PatientNHSNumber rather than
                            // by DBId.
                            var isNew = string.IsNullOrEmpty(healthCheckItem.DBId);

                            if (!isNew)
                            {
                                url += $"/{healthCheckItem.PatientNHSNumber}";
                            }

                            // The body is built once and used by whichever of POST or PATCH runs.
                            var json = healthCheckItem.ToJson();
                            using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");

                            try
                            {
                                HttpResponseMessage response;
                                if (isNew)
                                {
                                    response = await _client.PostAsync(url, jsonContent);
                                }
                                else
                                {
                                    response = await _client.PatchAsync(url, jsonContent);
                                }

                                using (response)
                                {
                                    // Non-success statuses do not throw here; the else branch
                                    // handles them and puts the response body into the recorded
                                    // failure.
                                    if (response.IsSuccessStatusCode)
                                    {
                                        var responseJson = await response.Content.ReadAsStringAsync();
                                        var jsonResponse = System.Text.Json.JsonSerializer.Deserialize<MidaToResponse>(responseJson, healthcheck_options);
                                        // The returned ID is null when the response carries no
                                        // data; CompleteHealthCheckAsync is still called with that
                                        // null, and the item still counts as synced.
                                        midaToRecordId = jsonResponse?.Data?.ID;

                                        _logger.LogInformationWithContext($"Health check {pendingHealthCheck.Id} synced to MidaTo - ID: {midaToRecordId ?? "none"}");

                                        // Mark as complete
                                        await _pendingHealthCheckService.CompleteHealthCheckAsync(pendingHealthCheck.Id, midaToRecordId);
                                        syncedCount++;
                                    }
                                    else
                                    {
                                        var errorContent = await response.Content.ReadAsStringAsync();
                                        _logger.LogWarningWithContext($"Failed to sync health check {pendingHealthCheck.Id} to MidaTo - status: {response.StatusCode}, error: {errorContent}");
                                        // The message combines status and body, for example "API
                                        // returned BadRequest: {body}", and the item stays queued.
                                        await _pendingHealthCheckService.RecordFailureAsync(pendingHealthCheck.Id, $"API returned {response.StatusCode}: {errorContent}");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.LogWarningWithContext($"Failed to sync health check {pendingHealthCheck.Id} to MidaTo", ex);
                                // Network errors, timeouts, an unreadable success body and an
                                // exception from CompleteHealthCheckAsync after a successful send
                                // all land here and are recorded as failures with the exception
                                // message.
                                await _pendingHealthCheckService.RecordFailureAsync(pendingHealthCheck.Id, ex.Message);
                            }
                        }
                        // Handle already synced items - just count them as synced
                        else if (pendingHealthCheck.MidaToSynced)
                        {
                            // Items already flagged MidaToSynced are counted with no request and
                            // no call to CompleteHealthCheckAsync. An unsynced item skipped
                            // because MidaTo went away is neither counted nor failed.
                            syncedCount++;
                        }

                        // Rate limit protection: delay between each sync attempt
                        if (SyncDelayMs > 0)
                        {
                            // The delay also runs after skipped and already-synced items.
                            _logger.LogDebug($"Rate limiting: waiting {SyncDelayMs}ms before next sync item");
                            await Task.Delay(SyncDelayMs);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches errors from building the item, such as invalid nested JSON, so
                        // the batch continues; no failure is recorded for that item.
                        _logger.LogErrorWithContext($"Error syncing health check {pendingHealthCheck.Id}", ex);
                    }
                }

                // Log if there are remaining items for next sync cycle
                if (pendingHealthChecks.Count > itemsToProcess.Count)
                {
                    _logger.LogInformationWithContext($"Health Checks sync cycle complete. {pendingHealthChecks.Count - itemsToProcess.Count} items remaining for next cycle.");
                }

                return syncedCount;
            }
            catch (Exception ex)
            {
                _logger.LogErrorWithContext("Error in SyncPendingHealthChecksAsync", ex);
                // A failure reading the queue gives 0 for the cycle.
                return 0;
            }
        }

        /// <summary>
        /// Fetches the directory category list. It returns an empty ListingCategoryResponse on a
        /// null wrapper response, a non-success status or an exception, so the result is never
        /// null.
        /// </summary>
        public async Task<ListingCategoryResponse> GetCategories()
        {
            _logger.LogInformation($"MidaToService => Fetching categories");

            // The base URL comes from app settings with a built-in fallback; TrimEnd strips
            // trailing slashes so joining with the leading-slash path does not double them.
            var url = (System.Configuration.ConfigurationManager.AppSettings["Directory.Url"] ?? "https://services-staging.directory.example").TrimEnd('/') + "/directory/api/v1/categories";
            try
            {

                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetCategories");
                if (response == null)
                {
                    return new ListingCategoryResponse();
                }
                _logger.LogInformation("GetCategories: Response: {code}", response.StatusCode);
                // The body is read before the status check, but only a success body is used.
                var responseString = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    _logger.LogWarning("GetCategories: Failed to fetch categories. Status: {StatusCode}", response.StatusCode);
                    // Return empty response early
                    return new ListingCategoryResponse();
                }

                // Deserializes the generic MidaTo envelope with Newtonsoft and returns its
                // Attributes. A null envelope or Data throws, and the catch then also ends in an
                // empty response.
                var data = JsonConvert.DeserializeObject<MidaToResponse<ListingCategoryResponse>>(responseString);
                return data.Data.Attributes ?? new ListingCategoryResponse();
            }
            catch (Exception ex)
            {
                // The exception message goes only to the error-reporting provider as a warning;
                // the local log line carries no exception.
                _logger.LogWarning("GetCategories: Exception occured");
                RollbarProvider.Instance.Warning($"Exception during call to GetCategories {ex.Message}");
            }
            return new ListingCategoryResponse();
        }

        /// <summary>
        /// Runs a filtered listing search and returns the listings with the server's result count.
        /// On any failure, empty result or timeout it returns an empty list and 0.
        /// </summary>
        public async Task<(List<Listing> listings, int availableCount)> GetMarketplaceServices(FiltersData filters, CancellationToken cancellationToken = default)
        {
            _logger.LogInformation("GetMarketplaceServices => Fetching filtered services using postcode : " + filters.GetPostCode());

            // This default tuple is returned unchanged from every failure path.
            var data = (new List<Listing>(), 0);
            // If the setting is missing, the null-conditional makes the left side null and the
            // concatenation leaves only the relative path.
            var url = System.Configuration.ConfigurationManager.AppSettings["VelraTix.Url"]?.TrimEnd('/') + "/api/v1/velratix-universal/search";
            // The postcode is resolved to coordinates first, and the third tuple value is
            // discarded.
            var (latitude, longitude, ignored) = await GeoLocationHelper.GetLatLongAsync(filters.GetPostCode(), _logger);
            // InvariantCulture fixes the decimal point, so 51.5 and -0.12 always format as
            // "51.5,-0.12" whatever the device culture.
            var postcode = string.Format(CultureInfo.InvariantCulture, "{0},{1}", latitude, longitude);
            var searchText = filters.SearchText;
            var gpSystem = "";
            var organisationID = "";
            // Newtonsoft turns these anonymous-object property names into the JSON field names, so
            // renaming them changes the request body. category_ids holds only ticked categories
            // and is null when ServiceCategories is null. within_miles is the radius as text, so 5
            // becomes "5". Missing enum descriptions become empty strings.
            var queryParams = new
            {
                search_keyword = searchText,
                location = new
                {
                    latitude = postcode,
                    postcode = gpSystem,
                    segment = organisationID
                },
                page_number = filters.Page,
                sort_pref = EnumHelper.GetDescription(filters.SortPreference) ?? "",
                filters = new
                {
                    services = Array.Empty<string>(),
                    categories = "",
                    category_ids = filters.ServiceCategories?.Where(x => x.IsChecked).Select(x => x.Id).ToArray(),
                    exclude_ids = Array.Empty<string>(),
                    within_miles = $"{filters.Radius}",
                    pricing = EnumHelper.GetDescription(filters.Pricing) ?? "",
                    postcode_pref = EnumHelper.GetDescription(filters.PostcodePreference) ?? "",
                    signpost_gp_system = Array.Empty<string>()
                }
            };
            var json = JsonConvert.SerializeObject(queryParams);
            using var jsonContent = new StringContent(json, Encoding.UTF8, "application/json");

            // Create a linked cancellation token source that cancels after 15 seconds OR when the caller cancels
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // The linked source cancels when either the caller's token fires or 15 seconds pass,
            // and the same token also bounds reading the body.
            cts.CancelAfter(TimeSpan.FromSeconds(15));

            try
            {
                // The request is passed as a delegate so the wrapper runs it; a null result from
                // the wrapper returns the empty default.
                using var response = await _safeHttp.SendSafeAsync(
                    () => _client.PostAsync(url, jsonContent, cts.Token),
                    "GetMarketplaceServices");
                if (response == null)
                {
                    return data;
                }
                var responseString = await response.Content.ReadAsStringAsync(cts.Token);
                if (!response.IsSuccessStatusCode)
                {
                    _logger.LogError("GetMarketplaceServices => Failed to fetch results. Status: {StatusCode}",
                        response.StatusCode);
                    return data;
                }

                // A null envelope, data or attributes is logged as an error and yields the empty
                // default.
                var services = JsonConvert.DeserializeObject<MidaToResponse<ListingResponse>>(responseString);
                if (services == null || services.Data == null || services.Data.Attributes == null)
                {
                    _logger.LogError("GetMarketplaceServices => Failed to fetch results, server response was null or deserialization failed");
                    return data;
                }
                // An empty listing list is logged and handled the same as a failure.
                if (services.Data.Attributes.Listings.Count == 0)
                {
                    _logger.LogError("GetMarketplaceServices => The request returned no results");
                    return data;
                }
                if (services.Data.Attributes.Listings.Count > 0)
                {
                    // Item2 is the server's ResultsCount, a separate value that need not equal the
                    // number of listings in Item1.
                    data.Item1 = services.Data.Attributes.Listings;
                    data.Item2 = services.Data.Attributes.ResultsCount;
                    return data;
                }
            }
            catch (TaskCanceledException)
            {
                // This catch handles any TaskCanceledException, so a cancellation from the
                // caller's token also ends here, not only the 15-second limit.
                _logger.LogWarning("GetMarketplaceServices => request timed out after 15 seconds.");
                RollbarProvider.Instance.Warning("GetMarketplaceServices => Request timed out after 15 seconds.");
            }
            catch (Exception ex)
            {
                _logger.LogError("GetMarketplaceServices = > Error fetching filtered services : {ex}", ex);
                RollbarProvider.Instance.Error($"GetMarketplaceServices => Error fetching filtered services : {ex}");
            }
            // Reached after either catch, and the caller gets the empty list and 0.
            return data;
        }
    }
}
