/*
 * Serves reads and writes of the open patient's GP record and manages per-key device IDs stored in
 * the database. The full patient record is read through a single process-wide cache. All instances
 * share it through static fields guarded by _cacheLock. GetFullPatientRecordAsync either returns
 * the cached record, joins the running fetch, or starts FetchAndCacheAsync.
 * InvalidatePatientRecordCache advances the generation, which makes any result still on its way be
 * thrown away. Demographics, recent-change and update calls send their own requests and bypass
 * that cache. The device-ID methods hash the API key and keep one active database row per hash.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.IntegratedClient.FunctionParameters;
using VelraTix.Data;
using VelraTix.Services.Interfaces;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace VelraTix.Services.Implementation
{
    /// <summary>
    /// Service that encapsulates reading and updating patient data from SystmOne
    /// </summary>
    public class S1ClientApiService : IS1ClientApiService
    {
        /// <summary>
        /// How long an interactive caller waits for the full patient record before giving up.
        /// The read it abandons is NOT cancelled: its answer still lands in the cache, where the
        /// next caller finds it.
        /// </summary>
        public static readonly TimeSpan InteractiveRecordWaitLimit = TimeSpan.FromSeconds(15);
        /// <summary>
        /// Every request in this class goes through this client. A fetch started by one instance
        /// keeps using that instance's client and logger, even when callers holding other instances
        /// join it.
        /// </summary>
        private readonly IS1Client _s1Client;
        private readonly ILogger<S1ClientApiService> _logger;
        /// <summary>
        /// Each device-ID method creates its own short-lived context from this factory and disposes
        /// it before returning, so no context is held between calls.
        /// </summary>
        private readonly IDbContextFactory<VelraTixDbContext> _dbContextFactory;

        // The full patient record cached IN MEMORY, so repeated reads reuse one
        // GetPatientRecord call instead of triggering many.
        //
        // The cache must NEVER be contaminated by a stale record: a fetch started for the
        // patient you were LEAVING could land after you had already switched to another.
        //
        // So the cache is keyed by GENERATION. Invalidating advances the generation,
        // clears the record, and cancels the in-flight fetch. A fetch that finds its generation
        // gone discards its own result. Within a generation there is at most one fetch at a time:
        // a second caller joins the first one's await rather than starting another.
        private static readonly object _cacheLock = new();
        /// <summary>
        /// Static, so every instance in the process shares one cached record. It is only assigned
        /// by a fetch whose generation is still current, and only with a successful response.
        /// </summary>
        private static S1Response? _cachedRecord;
        /// <summary>
        /// Used only to report the cache age in the cache-hit log. It is reset to default on
        /// invalidation.
        /// </summary>
        private static DateTime _cachedAt;
        /// <summary>
        /// Only InvalidatePatientRecordCache increments this, under _cacheLock. A fetch carries the
        /// value it started under and compares it before stamping a send and before storing a
        /// result.
        /// </summary>
        private static long _cacheGeneration;
        /// <summary>
        /// The fetch currently shared by callers, or null. FetchAndCacheAsync clears it when done,
        /// but only if it still points at that same fetch, and InvalidatePatientRecordCache clears
        /// it when it cancels.
        /// </summary>
        private static InflightFetch? _inflight;

        /// <summary>
        /// When the last full patient-record read was sent to the GP system. Keeps reads this
        /// client sends a full ThrottleWindow apart while the previous one is unanswered; see the
        /// throttle in FetchAndCacheAsync.
        /// </summary>
        private static DateTime _lastFullReadStartedUtc;

        /// <summary>
        /// True once the most recent full read this client sent has been answered. While it is
        /// unanswered, the next read waits out the rest of the throttle window.
        /// </summary>
        private static bool _lastFullReadAnswered = true;

        /// <summary>Fetch timings. Set per instance so a test can use its own timings.</summary>
        internal S1RecordFetchTimings Timings { get; init; } = S1RecordFetchTimings.Default;

        /// <summary>
        /// All three dependencies are required. A null one throws at construction time instead of
        /// failing later inside a request.
        /// </summary>
        public S1ClientApiService(
            IS1Client s1Client,
            ILogger<S1ClientApiService> logger,
            IDbContextFactory<VelraTixDbContext> dbContextFactory)
        {
            _s1Client = s1Client ?? throw new ArgumentNullException(nameof(s1Client));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _dbContextFactory = dbContextFactory ?? throw new ArgumentNullException(nameof(dbContextFactory));
        }

        /// <summary>Clears the full-read window. Tests only — never called in production.</summary>
        internal static void ResetFullReadWindowForTests()
        {
            // Both fields are read by FetchAndCacheAsync under this same lock, so they are reset
            // under it too. Afterwards the next read computes a zero throttle wait.
            lock (_cacheLock)
            {
                _lastFullReadAnswered = true;
                _lastFullReadStartedUtc = default;
            }
        }

        /// <summary>
        /// A single full-record read shared by every caller of its generation.
        /// </summary>
        private sealed class InflightFetch
        {
            public long Generation { get; }
            /// <summary>
            /// Owned by this fetch. FetchAndCacheAsync disposes it in its finally block, and
            /// InvalidatePatientRecordCache cancels it to abandon the read.
            /// </summary>
            public CancellationTokenSource Cancellation { get; } = new();
            /// <summary>
            /// Stamped when the object is created under _cacheLock. The fetch-age figures in the
            /// logs are measured from here, so they include any throttle wait.
            /// </summary>
            public DateTime StartedUtc { get; } = DateTime.UtcNow;
            public Task<S1Response?> Task = System.Threading.Tasks.Task.FromResult<S1Response?>(null);

            /// <summary>How many callers joined this read while it ran. Written only under
            /// _cacheLock.</summary>
            public int Joiners;
            public string? RequestUid;

            public InflightFetch(long generation) => Generation = generation;
        }

        /// <param name="maxWait">How long THIS caller will wait before giving up on the record.
        /// Null waits until the fetch completes or the caller is cancelled. Interactive callers pass
        /// InteractiveRecordWaitLimit.</param>
        public async Task<S1Response?> GetFullPatientRecordAsync(
            string apiKey,
            string deviceId,
            CancellationToken cancellationToken = default,
            TimeSpan? maxWait = null)
        {
            // The lock span decides which of three paths this call takes. Only the await that
            // follows happens without the lock.
            InflightFetch fetch;
            lock (_cacheLock)
            {
                // Any non-null cached record belongs to the current generation, because
                // invalidation clears it in the same lock span that advances the generation. It is
                // returned straight away, and maxWait and the caller's token are never consulted.
                if (_cachedRecord != null)
                {
                    _logger.LogDebug(
                        "[S1ClientApiService:GetFullPatientRecordAsync] cache hit (generation={Generation}, ageMs={Age})",
                        _cacheGeneration, (int)(DateTime.UtcNow - _cachedAt).TotalMilliseconds);
                    return _cachedRecord;
                }

                // Joining means awaiting the same Task as the caller that started the fetch. Every
                // joiner receives the same response object, or null.
                if (_inflight != null && _inflight.Generation == _cacheGeneration)
                {
                    fetch = _inflight;
                    // This runs under _cacheLock, so the count is exact. The Interlocked call
                    // pairs with the Volatile.Read in the slow-wait log, which reads it outside
                    // the lock.
                    var joiners = Interlocked.Increment(ref fetch.Joiners);
                    _logger.LogInformation(
                        "[S1ClientApiService:GetFullPatientRecordAsync] cache miss, joining in-flight fetch (generation={Generation}, fetchAgeMs={Age}, joiners={Joiners})",
                        fetch.Generation, (int)(DateTime.UtcNow - fetch.StartedUtc).TotalMilliseconds,
                        joiners);
                }
                else
                {
                    // This fetch is captured with the current generation. If an invalidation
                    // happens before the result arrives, the result is discarded.
                    fetch = new InflightFetch(_cacheGeneration);
                    _inflight = fetch;
                    var timings = Timings;   // the instance's settings, captured like the generation
                    // Task.Run starts the read on the thread pool without the caller's token. If
                    // this caller cancels or stops waiting, the read keeps going for any joiners
                    // and for the cache. Task is assigned inside the lock, so a joiner that reads
                    // it after taking the lock sees this task.
                    fetch.Task = System.Threading.Tasks.Task.Run(() => FetchAndCacheAsync(fetch, apiKey, deviceId, timings));
                    _logger.LogInformation(
                        "[S1ClientApiService:GetFullPatientRecordAsync] cache miss, starting fetch (generation={Generation})",
                        fetch.Generation);
                }
            }

            // Awaiting happens OUTSIDE _cacheLock.
            var waited = Stopwatch.StartNew();
            // This is changed by the catch blocks and reported only by the slow-wait warning in
            // the finally block.
            var outcome = "answered";
            try
            {
                // WaitAsync stops this caller's wait without touching the shared fetch. For
                // example, with a 15-second limit and a fetch that answers at 20 seconds, this
                // caller gets null at 15 seconds and the record is cached at 20 seconds.
                return maxWait is { } wait
                    ? await fetch.Task.WaitAsync(wait, cancellationToken).ConfigureAwait(false)
                    : await fetch.Task.WaitAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                // maxWait's limit. The fetch keeps running and its answer still lands in the cache.
                outcome = "gave-up-waiting";
                // The caller cannot tell this null apart from a failed read. The next call may
                // still find the record in the cache or join the same fetch.
                return null;
            }
            catch (OperationCanceledException)
            {
                outcome = "caller-cancelled";
                // FetchAndCacheAsync turns its own failures into null, so this cancellation comes
                // from this caller's token. The shared fetch is not affected.
                return null;
            }
            finally
            {
                waited.Stop();
                // The warning covers every outcome, including a normal answer, whenever this
                // caller waited at least Timings.SlowWaitWarning.
                if (waited.Elapsed >= Timings.SlowWaitWarning)
                {
                    _logger.LogWarning(
                        "[S1ClientApiService:GetFullPatientRecordAsync] slow record wait: waitedMs={WaitedMs} outcome={Outcome} fetchAgeMs={FetchAgeMs} generation={Generation} currentGeneration={CurrentGeneration} joiners={Joiners} requestUid={RequestUid}",
                        (int)waited.ElapsedMilliseconds, outcome, (int)(DateTime.UtcNow - fetch.StartedUtc).TotalMilliseconds,
                        fetch.Generation, Interlocked.Read(ref _cacheGeneration), Volatile.Read(ref fetch.Joiners),
                        fetch.RequestUid ?? "<none>");
                }
            }
        }

        /// <inheritdoc/>
        public S1Response? PeekCachedPatientRecord()
        {
            // This never starts or joins a fetch. It returns null whenever no record is cached,
            // even if a read is in flight.
            lock (_cacheLock)
                return _cachedRecord;
        }

        /// <summary>
        /// The read itself. Writes only when its generation is still the one that is current, so
        /// a read that was superseded can never become the cached record.
        /// </summary>
        private async Task<S1Response?> FetchAndCacheAsync(
            InflightFetch fetch,
            string apiKey,
            string deviceId,
            S1RecordFetchTimings timings)
        {
            // This token fires only when InvalidatePatientRecordCache drops this fetch's
            // generation. It cancels both the throttle delay and the send in progress.
            var dropped = fetch.Cancellation.Token;
            try
            {
                // The first attempt is bounded by FirstAttemptLimit and the second by
                // RetryAttemptLimit. Only an attempt that hits its limit leads to another attempt.
                const int maxAttempts = 2;
                for (var attempt = 1; attempt <= maxAttempts; attempt++)
                {
                    // Wait BEFORE stamping the send, counting down from the previous stamp, only
                    // while the previous read is still unanswered.
                    TimeSpan throttleWait;
                    // The wait counts down from the previous send's stamp. For example, with a
                    // 10-second window and an unanswered send stamped 4 seconds ago, the wait is 6
                    // seconds. If the window has already passed, the value is negative and no wait
                    // happens.
                    lock (_cacheLock)
                        throttleWait = _lastFullReadAnswered
                            ? TimeSpan.Zero
                            : _lastFullReadStartedUtc + timings.ThrottleWindow - DateTime.UtcNow;
                    // On the second attempt, the previous read is this fetch's own first attempt,
                    // which timed out unanswered. The retry therefore waits out whatever remains
                    // of the window from the first send.
                    if (throttleWait > TimeSpan.Zero)
                    {
                        _logger.LogInformation(
                            "[S1ClientApiService:FetchAndCacheAsync] attempt {Attempt} waits {WaitMs}ms for SystmOne's full-read window (generation={Generation})",
                            attempt, (int)throttleWait.TotalMilliseconds, fetch.Generation);
                        // If the generation is dropped during this delay, Task.Delay throws
                        // OperationCanceledException. The outer filtered catch handles it, and no
                        // request is sent.
                        await System.Threading.Tasks.Task.Delay(throttleWait, dropped).ConfigureAwait(false);
                    }

                    // The UID comes from local-time ticks, so a retry gets a different UID from
                    // its first attempt.
                    var request = new S1Request
                    {
                        ApiKey = apiKey,
                        DeviceId = deviceId,
                        Function = "GetPatientRecord",
                        RequestUID = DateTime.Now.Ticks.ToString(),
                    };

                    // Generation check and send stamp share ONE lock span.
                    lock (_cacheLock)
                    {
                        // This check and the send stamp share one lock span. An invalidation
                        // therefore lands either before the check, so nothing is sent, or after
                        // the stamp, so the sent read counts toward the throttle.
                        if (fetch.Generation != _cacheGeneration)
                            return null;   // the patient was switched between attempts — this is a record nobody wants
                        // From here until an answer arrives, every other fetch in the process,
                        // including ones in newer generations, waits out the window before
                        // sending.
                        _lastFullReadStartedUtc = DateTime.UtcNow;
                        _lastFullReadAnswered = false;
                    }
                    // This is recorded before sending so a slow-wait warning logged during the
                    // send can name the request being waited on.
                    fetch.RequestUid = request.RequestUID;

                    // Each attempt gets its own timer linked to the drop token. Either one firing
                    // cancels the send.
                    var limit = attempt == 1 ? timings.FirstAttemptLimit : timings.RetryAttemptLimit;
                    // The using declaration disposes the linked source at the end of each loop
                    // iteration, including when continue skips to the next attempt.
                    using var attemptCts = CancellationTokenSource.CreateLinkedTokenSource(dropped);
                    attemptCts.CancelAfter(limit);
                    S1Response result;
                    try
                    {
                        // If this throws anything other than OperationCanceledException, the outer
                        // catch returns null and _lastFullReadAnswered stays false, so the next
                        // read waits out the window.
                        result = await _s1Client.SendAsync(request, attemptCts.Token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException) when (dropped.IsCancellationRequested)
                    {
                        throw;   // the generation was dropped — nothing to retry
                    }
                    catch (OperationCanceledException)
                    {
                        // This attempt's limit passed without an answer; try once more.
                        _logger.LogWarning(
                            "[S1ClientApiService:FetchAndCacheAsync] full read attempt {Attempt} had no answer within {LimitMs}ms (generation={Generation}, requestUid={RequestUid}){Next}",
                            attempt, (int)limit.TotalMilliseconds, fetch.Generation, request.RequestUID,
                            attempt == 1 ? "; trying once more after SystmOne's full-read window" : "; giving up");
                        // After a timeout on the last attempt, the loop ends and the method
                        // returns null. _lastFullReadAnswered is left false in that case.
                        continue;
                    }

                    // Set before the failure checks below: a failed answer is still an answer.
                    lock (_cacheLock) _lastFullReadAnswered = true;

                    // A failed answer is not cached and not retried. Every caller waiting on this
                    // fetch receives null, and the next call starts a new fetch.
                    if (!result.IsSuccess)
                    {
                        _logger.LogWarning(
                            "[S1ClientApiService:FetchAndCacheAsync] SendAsync failed: {Error}",
                            result.ErrorMessage);
                        return null;
                    }

                    // The generation is checked again after the send, because invalidation can
                    // land while the answer is in transit. The check and the store share one lock
                    // span, so a store can never follow an invalidation.
                    lock (_cacheLock)
                    {
                        if (fetch.Generation != _cacheGeneration)
                        {
                            _logger.LogInformation(
                                "[S1ClientApiService:FetchAndCacheAsync] discarded a record from a dropped generation (generation={Generation}, current={Current})",
                                fetch.Generation, _cacheGeneration);
                            return null;
                        }
                        // From now on, callers get this response from the cache until the next
                        // InvalidatePatientRecordCache.
                        _cachedRecord = result;
                        _cachedAt = DateTime.UtcNow;
                    }
                    _logger.LogInformation(
                        "[S1ClientApiService:FetchAndCacheAsync] cached full record: generation={Generation}, attempt={Attempt}, fetchMs={FetchMs}, bytes={Bytes}",
                        fetch.Generation, attempt, (int)(DateTime.UtcNow - fetch.StartedUtc).TotalMilliseconds,
                        result.Document?.OuterXml?.Length ?? 0);
                    // The same object is both cached and returned to every awaiting caller.
                    return result;
                }

                // This is reached only when both attempts timed out without an answer.
                return null;
            }
            catch (OperationCanceledException) when (dropped.IsCancellationRequested)
            {
                _logger.LogInformation(
                    "[S1ClientApiService:FetchAndCacheAsync] fetch cancelled: its cache generation was dropped (generation={Generation})",
                    fetch.Generation);
                // This catch handles cancellation from the throttle delay and the rethrow on a
                // drop. The discarded read is reported here rather than by the generation check.
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[S1ClientApiService:FetchAndCacheAsync] threw");
                // Every other failure, including one from SendAsync or from logging the response
                // size, becomes null for all waiting callers.
                return null;
            }
            finally
            {
                lock (_cacheLock)
                {
                    // If InvalidatePatientRecordCache already cleared or replaced _inflight, this
                    // leaves the newer entry alone.
                    if (ReferenceEquals(_inflight, fetch)) _inflight = null;
                    // Disposal happens under the lock. InvalidatePatientRecordCache takes its
                    // reference under the same lock and then cancels outside it, and it catches
                    // the ObjectDisposedException this can cause.
                    fetch.Cancellation.Dispose();
                }
            }
        }

        /// <inheritdoc/>
        public void InvalidatePatientRecordCache(string reason)
        {
            // CANCELLED OUTSIDE THE LOCK: Cancel() runs registered callbacks synchronously, and
            // FetchAndCacheAsync takes this same lock to release its CancellationTokenSource.
            CancellationTokenSource? toCancel = null;

            // The whole invalidation is one lock span. A caller of GetFullPatientRecordAsync sees
            // either the old state or the new generation with no record and no fetch, and never a
            // mix.
            lock (_cacheLock)
            {
                // Log before clearing, so the numbers belong to the record being DROPPED.
                if (_cachedRecord != null || _inflight != null)
                    _logger.LogInformation(
                        "[S1ClientApiService:InvalidatePatientRecordCache] {Reason} (hadCache={HadCache}, hadInflight={HadInflight}, inflightAgeMs={InflightAge}, generation={Generation})",
                        reason,
                        _cachedRecord != null, _inflight != null,
                        _inflight == null ? 0 : (int)(DateTime.UtcNow - _inflight.StartedUtc).TotalMilliseconds,
                        _cacheGeneration + 1);

                // Advance the generation FIRST, so whatever the in-flight fetch brings back is
                // discarded.
                _cacheGeneration++;
                // A record cached from the previous generation is dropped even when no fetch is
                // running. The next read starts a new GetPatientRecord call.
                _cachedRecord = null;
                _cachedAt = default;

                // Clearing _inflight here means the next caller starts a fresh fetch instead of
                // joining the one being cancelled. Callers already awaiting the old fetch receive
                // null from it.
                if (_inflight != null)
                {
                    toCancel = _inflight.Cancellation;
                    _inflight = null;
                }
            }

            // A null toCancel means there was nothing in flight. Calling this repeatedly is
            // harmless, because each call just advances the generation again.
            try { toCancel?.Cancel(); }
            catch (ObjectDisposedException) { /* its fetch finished first and released it — nothing left to cancel */ }
        }

        /// <inheritdoc/>
        public async Task<OrgAndUserMetadata?> GetOrgAndUserMetadataAsync(string apiKey, string deviceId, CancellationToken cancellationToken = default)
        {
            try
            {
                // "<LoggedOnUserOnly/>" is sent as the parameter block, and the user fields below
                // are read from the response.
                var req = new S1Request
                {
                    ApiKey = apiKey,
                    DeviceId = deviceId,
                    Function = "GetOrganisationMetaData",
                    RequestUID = DateTime.Now.Ticks.ToString(),
                    RawXmlParameters = "<LoggedOnUserOnly/>"
                };

                _logger.LogDebug("[S1ClientApiService:GetOrgAndUserMetadataAsync] Sending request");
                // No timeout is added here, so the call lasts as long as SendAsync and the
                // caller's token allow.
                var result = await _s1Client.SendAsync(req, cancellationToken);

                if (!result.IsSuccess)
                {
                    _logger.LogWarning("[S1ClientApiService:GetOrgAndUserMetadataAsync] Request failed: {Error}", result.ErrorMessage);
                    return null;
                }

                // Each value is read from the first matching path anywhere in the response
                // document through the S1Response GetValue helper.
                var orgId = result.GetValue<string>("//Site/ID");
                var orgName = result.GetValue<string>("//Site/Name");
                var username = result.GetValue<string>("//User/UserName");
                var title = result.GetValue<string>("//User/Title");
                var firstName = result.GetValue<string>("//User/FirstName");
                var surname = result.GetValue<string>("//User/Surname");
                var email = result.GetValue<string>("//User/Email");
                var role = result.GetValue<string>("//User/Role");

                // Treat values containing a space or lacking '@' as not an email address.
                if (!string.IsNullOrWhiteSpace(email) && (email.Contains(' ') || !email.Contains('@')))
                    email = null;

                // A metadata object is built for any successful response, even if some or all of
                // its fields are missing.
                return new OrgAndUserMetadata
                {
                    Organization = new OrgMetadata
                    {
                        Code = orgId,
                        Name = orgName,
                    },
                    User = new S1UserInfo
                    {
                        UserName = username,
                        Title = title,
                        FirstName = firstName,
                        LastName = surname,
                        Email = email,
                        JobRole = role
                    }
                };
            }
            catch (Exception ex)
            {
                // Every failure leads to null, so RequestAndCacheDeviceIdAsync still caches the
                // device ID, without organisation details.
                _logger.LogError(ex, "[S1ClientApiService:GetOrgAndUserMetadataAsync] Exception");
                return null;
            }
        }


        /// <inheritdoc/>
        public async Task<PatientDemographics?> GetPatientDemographicsAsync(string apiKey, string deviceId, CancellationToken cancellationToken = default)
        {
            try
            {
                // If a full record is cached, demographics are read from it with no request at
                // all. An in-flight full read is not joined.
                var availableResponse = PeekCachedPatientRecord();
                if (availableResponse == null)
                {
            // No record cached: ask for the demographics section only, within its own limit.
            using var limit = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // The limit is linked to the caller's token, so either the caller or DemographicsLimit
            // can end the send. Both end up in the OperationCanceledException catch below.
            limit.CancelAfter(Timings.DemographicsLimit);
            // This request goes directly to the client. It bypasses the full-read throttle and the
            // cache, and its response is not stored.
            availableResponse = await _s1Client.SendAsync(new S1Request
            {
                ApiKey = apiKey,
                DeviceId = deviceId,
                Function = "GetPatientRecord",
                RequestUID = DateTime.Now.Ticks.ToString(),
                SuppressEventsNotification = true,
                RawXmlParameters = DemographicsOnlyFilter,
            }, limit.Token);
                    // The cached record needs no check here, because only successful responses are
                    // ever cached.
                    if (!availableResponse.IsSuccess)
                    {
                        _logger.LogDebug(
                            "[S1ClientApiService:GetPatientDemographicsAsync] demographics read failed: {Error}",
                            availableResponse.ErrorMessage);
                        return null;
                    }
                }

                // Both sources are read with the same paths. The cached full record and the
                // filtered response are expected to share the Identity and Demographics layout.
                var nhs = availableResponse.GetValue<string>("//Identity/NHSNumber");
                var pseudoNumber = availableResponse.GetValue<string>("//Identity/PseudoNumber");
                var idNumber = availableResponse.GetValue<string>("//Identity/StrategicReportingIdentifier");
                var dob = availableResponse.GetValue<string>("//Demographics/DateOfBirth");
                var firstName = availableResponse.GetValue<string>("//Demographics/FirstName");
                var lastName = availableResponse.GetValue<string>("//Demographics/Surname");
                var gender = availableResponse.GetValue<string>("//Demographics/Sex");
                // The value is the Term attribute of the first child of the first Ethnicity
                // element anywhere in the document. If any link in that chain is missing, the
                // result is null.
                var ethnicity = availableResponse.Document!
                    .GetElementsByTagName("Ethnicity")
                    ?[0]?.FirstChild?.Attributes?["Term"]?.Value;
                var email = availableResponse.GetValue<string>("//Demographics/EmailAddress");
                var homePhone = availableResponse.GetValue<string>("//Demographics/HomeTelephone");
                // Home telephone is preferred. Mobile is used only when home is null or empty.
                var phone = string.IsNullOrEmpty(homePhone)
                    ? availableResponse.GetValue<string>("//Demographics/MobileTelephone")
                    : homePhone;
                var work = availableResponse.GetValue<string>("//Demographics/WorkTelephone");
                var alt = availableResponse.GetValue<string>("//Demographics/AlternateTelephone");
                var houseName = availableResponse.GetValue<string>("//Demographics/Address/HouseName");
                var houseNumber = availableResponse.GetValue<string>("//Demographics/Address/HouseNumber");
                var road = availableResponse.GetValue<string>("//Demographics/Address/Road");
                var city = availableResponse.GetValue<string>("//Demographics/Address/Town");
                var postcode = availableResponse.GetValue<string>("//Demographics/Address/Postcode");
                var sms = availableResponse.GetValue<string>("//Demographics/SMSConsent");

                var parts = new List<string>();
                if (!string.IsNullOrEmpty(houseName)) parts.Add(houseName);
                if (!string.IsNullOrEmpty(houseNumber)) parts.Add(houseNumber);
                var addressLine1 = string.Join(", ", parts);

                // When the NHS number is missing, the fixed text "No NHS Number" is used. Empty
                // pseudo and reporting identifiers become null. SMS consent is true only when the
                // value is exactly "Yes", compared case-sensitively.
                return new PatientDemographics
                {
                    NHSNumber = string.IsNullOrEmpty(nhs) ? "No NHS Number" : nhs,
                    PseudoNumber = string.IsNullOrEmpty(pseudoNumber) ? null : pseudoNumber,
                    IdNumber = string.IsNullOrEmpty(idNumber) ? null : idNumber,
                    DateOfBirth = dob,
                    FirstName = firstName,
                    LastName = lastName,
                    Gender = gender,
                    Ethnicity = ethnicity,
                    Email = email,
                    PhoneNumber = phone,
                    WorkNumber = work,
                    AlternateNumber = alt,
                    AddressLine1 = addressLine1,
                    AddressLine2 = road,
                    City = city,
                    PostCode = postcode,
                    SmsConsent = sms == "Yes",
                };
            }
            catch (Polly.Timeout.TimeoutRejectedException)
            {
                // This covers a Polly timeout if SendAsync surfaces one. It is caught ahead of
                // OperationCanceledException because it does not derive from it.
                _logger.LogInformation(
                    "[S1ClientApiService:GetPatientDemographicsAsync] Demographics read timed out; returning no answer");
                return null;
            }
            catch (OperationCanceledException)
            {
                // The same message is logged whether the limit expired or the caller's own token
                // was cancelled.
                _logger.LogInformation(
                    "[S1ClientApiService:GetPatientDemographicsAsync] Demographics read had no answer within {LimitMs}ms or was cancelled; returning no answer",
                    (int)Timings.DemographicsLimit.TotalMilliseconds);
                return null;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an XML error, is reported to callers as no patient,
                // which means null.
                _logger.LogWarning(ex, "[S1ClientApiService:GetPatientDemographicsAsync] Unexpected exception - treating as no patient");
                return null;
            }
        }


        /// <inheritdoc/>
        public async Task<CodedRecord?> GetCodedRecordAsync(string apiKey, string deviceId, DateTime dateFrom, DateTime dateTo, CancellationToken cancellationToken = default)
        {
            try
            {
                // Served from the cached full patient record, filtered to the requested window.
                var available = await GetFullPatientRecordAsync(apiKey, deviceId, cancellationToken);
                // A null response covers every reason the full read produced nothing: a failed
                // fetch, a dropped generation, or caller cancellation.
                if (available == null || available.Document == null)
                    return null;

                // The date window is applied only when parsing, so one cached record serves every
                // window a caller asks for.
                return ParseCodedRecord(available.Document, dateFrom, dateTo);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex,
                    "[S1ClientApiService:GetCodedRecordAsync] threw");
                return null;
            }
        }

        /// <inheritdoc/>
        public CodedRecord ProjectCodedRecord(XmlDocument document, DateTime dateFrom, DateTime dateTo)
            => ParseCodedRecord(document ?? throw new ArgumentNullException(nameof(document)), dateFrom, dateTo);


        /// <summary>
        /// The method reads only the given document and never fetches. An event is kept only if it
        /// has a parseable date inside the window and at least one code.
        /// </summary>
        private CodedRecord ParseCodedRecord(XmlDocument doc, DateTime dateFrom, DateTime dateTo)
        {
            var record = new CodedRecord();

            // Extract clinical events with Snomed codes within the requested window.
            var eventNodes = doc.SelectNodes("//Clinical/Event");
            // SelectNodes with a valid XPath returns an empty list when nothing matches. In that
            // case the loop simply adds nothing.
            if (eventNodes == null)
                return record;

                foreach (XmlNode eventNode in eventNodes)
                {
                    var dateStr = eventNode.Attributes?["DateTime"]?.Value;
                    // The date is parsed with DateTime.TryParse under the current culture. Events
                    // with a missing or unparseable date are skipped rather than failing the
                    // parse.
                    if (string.IsNullOrEmpty(dateStr) || !DateTime.TryParse(dateStr, out var eventDate))
                        continue;
                    // Both bounds are inclusive. For example, if dateTo is midnight, an event at
                    // noon that same day falls outside the window.
                    if (eventDate < dateFrom || eventDate > dateTo)
                        continue;

                    // The date is stored as the original attribute text, not in a reformatted
                    // form.
                    var eventData = new ClinicalEventData
                    {
                        Date = dateStr
                    };

                    // Extract Snomed codes from this event
                    var codeNodes = eventNode.SelectNodes(".//ClinicalCode/Code");
                    if (codeNodes != null)
                    {
                        foreach (XmlNode codeNode in codeNodes)
                        {
                            // The value and units are looked up on the element that contains Code,
                            // as its direct Value and Units children.
                            var parent = codeNode.ParentNode;
                            eventData.SnomedCodes.Add(new SnomedCodeData
                            {
                                Code = codeNode.Attributes?["Code"]?.Value,
                                Term = codeNode.Attributes?["Term"]?.Value,
                                // The result and its unit are read from the code's parent element;
                                // null when there is no result.
                                Value = parent?.SelectSingleNode("Value")?.InnerText,
                                Units = parent?.SelectSingleNode("Units")?.InnerText
                            });
                        }
                    }

                    // Events with no codes are dropped, so an event with only free text never
                    // appears in the record.
                    if (eventData.SnomedCodes.Count > 0)
                        record.ClinicalEvents.Add(eventData);
                }

            // Extract medication names from any <Medication> block
            var drugNodes = doc.SelectNodes("//Medication//Drug");
            // Medications are not filtered by the date window. Every Drug under any Medication
            // element is included, whatever its date.
            if (drugNodes != null)
            {
                foreach (XmlNode drugNode in drugNodes)
                {
                    // Drugs with a missing or blank Name attribute are skipped.
                    var name = drugNode.Attributes?["Name"]?.Value;
                    if (!string.IsNullOrWhiteSpace(name))
                        record.Medications.Add(name);
                }
            }

            // Only counts are logged, so no clinical content reaches the log.
            _logger.LogInformation("[S1ClientApiService:ParseCodedRecord] window={From}..{To} → events={Events}, meds={Meds}",
                dateFrom.ToString("yyyy-MM-dd"), dateTo.ToString("yyyy-MM-dd"),
                record.ClinicalEvents.Count, record.Medications.Count);

            return record;
        }


        /// <inheritdoc/>
        public async Task<bool> UpdatePatientRecordAsync(string apiKey, string deviceId, UpdatePatientRecord record, CancellationToken cancellationToken = default)
        {
            try
            {
                // Build the XmlParameters string
                string xmlParameters;
                // The record is written as an XML fragment without a declaration, because it goes
                // into the request's parameter block.
                using (var sw = new StringWriter())
                using (var xmlWriter = XmlWriter.Create(sw, new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    ConformanceLevel = ConformanceLevel.Fragment
                }))
                {
                    // Everything in the request body comes from the record's own WriteXml. This
                    // method only wraps and sends it.
                    record.WriteXml(xmlWriter);
                    xmlWriter.Flush();
                    xmlParameters = sw.ToString();
                }

                // The UID comes from the record's Date ticks. Two updates with the same Date
                // therefore send the same UID.
                var request = new S1Request
                {
                    ApiKey = apiKey,
                    DeviceId = deviceId,
                    Function = "UpdatePatientRecord",
                    RequestUID = $"S1-REQ-services-{record.Date.Ticks}",
                    RawXmlParameters = xmlParameters
                };

                _logger.LogDebug("[S1ClientApiService:UpdatePatientRecordAsync] Sending update request");
                // No timeout is added here beyond whatever SendAsync applies and the caller's
                // token.
                var result = await _s1Client.SendAsync(request, cancellationToken);

                // A success on the first send skips the block below and returns true.
                if (!result.IsSuccess)
                {
                    _logger.LogWarning("[S1ClientApiService:UpdatePatientRecordAsync] Request failed: {Error}", result.ErrorMessage);

                    // Check if this is an invalid or missing Snomed code issue
                    if (result.ErrorMessage?.Contains("Code") == true || result.ErrorMessage?.Contains("code") == true)
                    {
                        _logger.LogWarning("[S1ClientApiService:UpdatePatientRecordAsync] Retrying without Snomed codes");

                        // The codes are captured before clearing so the log can still name them
                        // after a successful retry.
                        var failedCodesText = string.Join(", ", record.SnomedCodes.Select(x => x.Code));
                        // This changes the caller's own record object. After a retry, it has no
                        // message and no codes, whatever the outcome.
                        record.Message = string.Empty;
                        // The retry sends the same record without its codes or message. Any error
                        // text containing "Code" or "code" triggers this, whether or not the error
                        // is about a code.
                        record.SnomedCodes = new List<SnomedCode>();

                        // Rebuild the XmlParameters string
                        using (var sw = new StringWriter())
                        using (var xmlWriter = XmlWriter.Create(sw, new XmlWriterSettings
                        {
                            OmitXmlDeclaration = true,
                            ConformanceLevel = ConformanceLevel.Fragment
                        }))
                        {
                            record.WriteXml(xmlWriter);
                            xmlWriter.Flush();
                            var retryXmlParameters = sw.ToString();

                            request = new S1Request
                            {
                                ApiKey = apiKey,
                                DeviceId = deviceId,
                                Function = "UpdatePatientRecord",
                                RequestUID = $"S1-REQ-services-retry-{record.Date.Ticks}",
                                RawXmlParameters = retryXmlParameters
                            };

                            // There is only one retry. Its failure returns false.
                            result = await _s1Client.SendAsync(request, cancellationToken);
                            
                            if (!result.IsSuccess)
                            {
                                _logger.LogError("[S1ClientApiService:UpdatePatientRecordAsync] Retry failed: {Error}", result.ErrorMessage);
                                return false;
                            }
                            
                            // True is returned here even though the codes were not written. This
                            // warning is the only place that names them.
                            _logger.LogWarning("[S1ClientApiService:UpdatePatientRecordAsync] Retry succeeded but failed codes: {FailedCodes}", failedCodesText);
                        }
                    }
                    else
                    {
                        // A failure whose message does not mention a code is never retried.
                        return false;
                    }
                }

                _logger.LogInformation("[S1ClientApiService:UpdatePatientRecordAsync] Successfully updated patient record");
                // Reached after a first-time success or a successful retry without codes.
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientApiService:UpdatePatientRecordAsync] Exception");
                return false;
            }
        }

        /// <summary>
        /// This filter asks GetPatientRecord for the demographics section only. It is internal so
        /// tests can check what was sent.
        /// </summary>
        internal const string DemographicsOnlyFilter = "<Filter><Demographics></Demographics></Filter>";

        /// <inheritdoc/>
        public async Task<PatientRecentChanges?> GetPatientRecentChangesAsync(
            string apiKey,
            string deviceId,
            DateTime dateFrom,
            DateTime dateTo,
            CancellationToken cancellationToken = default)
        {
            // The check is bounded at 30 seconds, on top of the caller's own cancellation.
            using var timeoutCts = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            // The linked source cancels the send when either the 30 seconds pass or the caller
            // cancels.
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCts.Token);

            try
            {
                // The filter asks for clinical codes entered between the two dates. The dates are
                // formatted with no time zone suffix, as they stand in the DateTime values. The
                // UID prefix keeps these requests distinguishable from the full reads.
                var request = new S1Request
                {
                    ApiKey = apiKey,
                    DeviceId = deviceId,
                    Function = "GetPatientRecord",
                    RequestUID = $"JOY-REQ-RecordCheck-{DateTime.Now.Ticks}",
                    SuppressEventsNotification = true, // tracking is not an event; suppress the event notification
                    RawXmlParameters = $"<Filter>\r\n" +
                                    $"                    <MinEntryDate>{dateFrom:yyyy-MM-ddTHH:mm:ss}</MinEntryDate>\r\n" +
                                    $"                    <MaxEntryDate>{dateTo:yyyy-MM-ddTHH:mm:ss}</MaxEntryDate>\r\n" +
                                    $"                    <ClinicalCodes></ClinicalCodes>\r\n" +
                                    $"                </Filter>"
                };

                _logger.LogDebug("[S1ClientApiService:GetPatientRecentChangesAsync] Checking for changes from {DateFrom} to {DateTo}",
                    dateFrom, dateTo);

                // Elapsed time is measured for the debug log only.
                var startTime = DateTime.Now;
                var result = await _s1Client.SendAsync(request, linkedCts.Token);
                var elapsed = DateTime.Now.Subtract(startTime).TotalSeconds;

                _logger.LogDebug("[S1ClientApiService:GetPatientRecentChangesAsync] Request completed in {Elapsed}s", elapsed);

                // A failed answer is reported as null, which is different from an answer showing
                // no changes.
                if (!result.IsSuccess)
                {
                    _logger.LogWarning(
                        "[S1ClientApiService:GetPatientRecentChangesAsync] Request failed: {Error}",
                        result.ErrorMessage);
                    return null;
                }

                // Check for any changes in the response.
                var hasChanges = DetectChangesInResponse(result.Document);

                _logger.LogDebug("[S1ClientApiService:GetPatientRecentChangesAsync] Changes detected: {HasChanges}",
                    hasChanges);

                // RecentEvents is always empty here. Only HasChanges carries information from the
                // response.
                return new PatientRecentChanges
                {
                    HasChanges = hasChanges,
                    RecentEvents = new List<ClinicalEventData>()
                };
            }
            catch (OperationCanceledException) when (timeoutCts.IsCancellationRequested)
            {
                // The filter matches only the 30-second timer. Cancellation by the caller falls
                // through to the general catch below and is logged as an error.
                _logger.LogWarning("[S1ClientApiService:GetPatientRecentChangesAsync] Request timed out after 30 seconds - SystmOne may be slow or no patient context available");
                return null;
            }
            catch (Exception ex)
            {
                // Every other exception, including cancellation by the caller, leads to null.
                _logger.LogError(ex, "[S1ClientApiService:GetPatientRecentChangesAsync] Exception");
                return null;
            }
        }

        /// <summary>
        /// The method returns true on either of two signals and false on a null document, an absent
        /// signal or any parse error.
        /// </summary>
        private bool DetectChangesInResponse(XmlDocument? doc)
        {
            try
            {
                if (doc == null)
                    return false;

                // Only the first ClinicalItems element is checked. Any child node in it counts as
                // a change.
                var clinicalItems = doc.GetElementsByTagName("ClinicalItems");
                if (clinicalItems != null && clinicalItems.Count > 0)
                {
                    // If there are child items inside ClinicalItems, changes were detected
                    if (clinicalItems[0]?.ChildNodes.Count > 0)
                    {
                        _logger.LogDebug("[S1ClientApiService:DetectChangesInResponse] Changes detected: {Count} clinical items",
                            clinicalItems[0]!.ChildNodes.Count);
                        return true;
                    }
                }

                var responseHeader = doc.GetElementsByTagName("ResponseHeader");
                if (responseHeader != null && responseHeader.Count > 0)
                {
                    // The second signal is a Timestamp directly under the first ResponseHeader,
                    // parsed with DateTime.TryParse under the current culture.
                    var timestamp = responseHeader[0]?.SelectSingleNode("Timestamp")?.InnerText;
                    if (!string.IsNullOrEmpty(timestamp) && DateTime.TryParse(timestamp, out var responseTime))
                    {
                        // The timestamp is compared with local time. For example, one 4 seconds
                        // old gives true and one 12 seconds old gives false. A timestamp in the
                        // future gives a negative difference, which also counts as recent.
                        if ((DateTime.Now - responseTime).TotalSeconds < 10)
                        {
                            _logger.LogDebug("[S1ClientApiService:DetectChangesInResponse] Recent response timestamp detected");
                            return true;
                        }
                    }
                }

                // Reached when there are no clinical items and the timestamp is missing,
                // unparseable or 10 or more seconds old.
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientApiService:DetectChangesInResponse] Error parsing response");
                return false;
            }
        }

        /// <inheritdoc/>
        public async Task<string?> RequestDeviceIdAsync(string apiKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // Asking for the function list is how a device ID is obtained. There is no device
                // ID yet, so an empty one is sent.
                var request = new S1Request
                {
                    ApiKey = apiKey,
                    DeviceId = string.Empty, // Empty during authentication phase
                    Function = "GetFunctions",
                    RequestUID = DateTime.Now.Ticks.ToString(),
                };

                _logger.LogDebug("[S1ClientApiService:RequestDeviceIdAsync] Requesting device ID from SystmOne");

                var result = await _s1Client.SendAsync(request, cancellationToken);

                if (!result.IsSuccess)
                {
                    _logger.LogWarning("[S1ClientApiService:RequestDeviceIdAsync] Request failed: {Error}",
                        result.ErrorMessage);
                    return null;
                }

                // Extract device ID from response
                var deviceId = result.GetValue<string>("//DeviceID");

                // A missing or whitespace ID is treated the same as a failed request, and null is
                // returned.
                if (string.IsNullOrWhiteSpace(deviceId))
                {
                    _logger.LogWarning("[S1ClientApiService:RequestDeviceIdAsync] No device ID returned in response");
                    return null;
                }

                _logger.LogInformation("[S1ClientApiService:RequestDeviceIdAsync] Successfully obtained device ID: {DeviceId}",
                    deviceId);

                return deviceId;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientApiService:RequestDeviceIdAsync] Exception requesting device ID");
                return null;
            }
        }

        /// <inheritdoc/>
        public bool IsAvailable()
        {
            // Local S1Client always exists if service is registered
            // No connectivity check needed - just return true
            return true;
        }

        /// <inheritdoc/>
        public async Task<string?> GetCachedDeviceIdAsync(string apiKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // Lookups use the key's hash. Rows never hold the key itself, and the same key
                // always finds the same rows.
                var apiKeyHash = HashApiKey(apiKey);
                // The hash is Base64 of 32 bytes, which is always 44 characters, so taking the
                // first 8 cannot go out of range.
                Serilog.Log.Debug("[S1ClientApiService:GetCachedDeviceIdAsync] Looking for cached device ID with API key hash: {Hash}",
                    apiKeyHash.Substring(0, 8) + "...");

                // A new context for each call. It is disposed when the method exits.
                await using var context = await _dbContextFactory.CreateDbContextAsync(cancellationToken);

                // If several active rows exist for one hash, the most recently used one is chosen.
                var deviceIdEntry = await context.SystmOneDeviceIds
                    .Where(d => d.ApiKeyHash == apiKeyHash && d.IsActive)
                    .OrderByDescending(d => d.LastUsedAt)
                    .FirstOrDefaultAsync(cancellationToken);

                // No row, or a failed query, leads to null. GetOrRequestDeviceIdAsync then asks
                // for a new ID.
                if (deviceIdEntry != null)
                {
                    // Record usage
                    deviceIdEntry.RecordUsage();
                    // RecordUsage's changes on the tracked row are saved right away. If the save
                    // fails, the catch returns null even though a row was found.
                    await context.SaveChangesAsync(cancellationToken);

                    Serilog.Log.Information("[S1ClientApiService:GetCachedDeviceIdAsync] Found cached device ID for org: {OrgName}, DeviceId: {DeviceId}",
                        deviceIdEntry.OrganizationName, deviceIdEntry.DeviceId);

                    return deviceIdEntry.DeviceId;
                }

                Serilog.Log.Warning("[S1ClientApiService:GetCachedDeviceIdAsync] No cached device ID found for API key hash: {Hash}",
                    apiKeyHash.Substring(0, 8) + "...");
                return null;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[S1ClientApiService:GetCachedDeviceIdAsync] Exception retrieving cached device ID - database table may not exist");
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<string?> RequestAndCacheDeviceIdAsync(string apiKey, CancellationToken cancellationToken = default)
        {
            SystmOneDeviceId? entry = null;
            try
            {
                // Any failure here leads to null before the database is touched, so the existing
                // active rows stay as they are.
                var deviceId = await RequestDeviceIdAsync(apiKey, cancellationToken);

                if (string.IsNullOrWhiteSpace(deviceId))
                {
                    Serilog.Log.Warning("[S1ClientApiService:RequestAndCacheDeviceIdAsync] Failed to obtain device ID");
                    return null;
                }

                // Try to get organization metadata for better identification
                OrgAndUserMetadata? metadata = null;
                // GetOrgAndUserMetadataAsync already turns its own failures into null. This catch
                // is an extra guard, and in either case the ID is still cached without
                // organisation details.
                try
                {
                    metadata = await GetOrgAndUserMetadataAsync(apiKey, deviceId, cancellationToken);
                }
                catch (Exception metadataEx)
                {
                    Serilog.Log.Warning(metadataEx, "[S1ClientApiService:RequestAndCacheDeviceIdAsync] Could not retrieve metadata, caching device ID without org info");
                }

                // The context is created only after an ID has been obtained, so a failed request
                // never opens one.
                await using var context = await _dbContextFactory.CreateDbContextAsync(cancellationToken);
                var apiKeyHash = HashApiKey(apiKey);

                // Deactivate any existing device IDs for this API key
                var existingIds = await context.SystmOneDeviceIds
                    .Where(d => d.ApiKeyHash == apiKeyHash && d.IsActive)
                    .ToListAsync(cancellationToken);

                // Old rows are marked inactive, not deleted. This keeps at most one active row per
                // key hash after the save.
                foreach (var existingId in existingIds)
                {
                    existingId.IsActive = false;
                    Serilog.Log.Debug("[S1ClientApiService:RequestAndCacheDeviceIdAsync] Deactivated old device ID for org: {OrgName}",
                        existingId.OrganizationName);
                }

                // Create new cache entry
                entry = new SystmOneDeviceId
                {
                    ApiKeyHash = apiKeyHash,
                    DeviceId = deviceId,
                    OrganizationCode = metadata?.Organization?.Code,
                    OrganizationName = metadata?.Organization?.Name,
                    LastUsedAt = DateTime.UtcNow,
                    IsActive = true,
                    AuthenticatedBy = metadata?.User?.UserName,
                    UsageCount = 1
                };

                // Deactivating the old rows and adding the new one are saved by this one
                // SaveChangesAsync call.
                context.SystmOneDeviceIds.Add(entry);
                // If the save fails, the catch returns null even though SystmOne issued a device
                // ID. The old rows then keep their previous active state in the database.
                await context.SaveChangesAsync(cancellationToken);

                Serilog.Log.Information("[S1ClientApiService:RequestAndCacheDeviceIdAsync] Cached new device ID for org: {OrgName} (Code: {OrgCode})",
                    metadata?.Organization?.Name ?? "Unknown", metadata?.Organization?.Code ?? "Unknown");

                // The returned ID is the one just issued, not an older one read back from the
                // database.
                return deviceId;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[S1ClientApiService:RequestAndCacheDeviceIdAsync] Exception caching device ID");
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<string?> GetOrRequestDeviceIdAsync(string apiKey, bool forceRefresh = false, CancellationToken cancellationToken = default)
        {
            try
            {
                // Try cached first (unless forcing refresh)
                if (!forceRefresh)
                {
                    // GetCachedDeviceIdAsync catches its own failures. A database error therefore
                    // looks like a cache miss and leads to a fresh request.
                    var cachedId = await GetCachedDeviceIdAsync(apiKey, cancellationToken);
                    if (!string.IsNullOrWhiteSpace(cachedId))
                    {
                        Serilog.Log.Debug("[S1ClientApiService:GetOrRequestDeviceIdAsync] Using cached device ID");
                        return cachedId;
                    }
                }

                // Request from SystmOne
                Serilog.Log.Information("[S1ClientApiService:GetOrRequestDeviceIdAsync] Requesting new device ID from SystmOne");
                // Requesting deactivates earlier rows for this key, so a forced refresh replaces
                // the cached ID.
                return await RequestAndCacheDeviceIdAsync(apiKey, cancellationToken);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[S1ClientApiService:GetOrRequestDeviceIdAsync] Exception getting or requesting device ID");
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task InvalidateDeviceIdAsync(string apiKey, CancellationToken cancellationToken = default)
        {
            try
            {
                // The same hash as the lookup, so exactly the rows GetCachedDeviceIdAsync could
                // return are matched.
                var apiKeyHash = HashApiKey(apiKey);

                await using var context = await _dbContextFactory.CreateDbContextAsync(cancellationToken);

                // All active rows for the hash are loaded, and all of them are deactivated, not
                // just the newest.
                var deviceIds = await context.SystmOneDeviceIds
                    .Where(d => d.ApiKeyHash == apiKeyHash && d.IsActive)
                    .ToListAsync(cancellationToken);

                // With nothing to deactivate, the method returns without saving.
                if (deviceIds.Count == 0)
                {
                    Serilog.Log.Debug("[S1ClientApiService:InvalidateDeviceIdAsync] No active device IDs to invalidate");
                    return;
                }

                foreach (var deviceId in deviceIds)
                {
                    // Rows are kept with IsActive false, so the next GetCachedDeviceIdAsync for
                    // this key finds nothing.
                    deviceId.IsActive = false;
                    Serilog.Log.Debug("[S1ClientApiService:InvalidateDeviceIdAsync] Invalidated device ID for org: {OrgName}",
                        deviceId.OrganizationName);
                }

                // Every row is changed in this one save. A failure is logged by the catch, and the
                // method returns normally without telling the caller.
                await context.SaveChangesAsync(cancellationToken);

                Serilog.Log.Information("[S1ClientApiService:InvalidateDeviceIdAsync] Invalidated {Count} device ID(s)", deviceIds.Count);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "[S1ClientApiService:InvalidateDeviceIdAsync] Exception invalidating device IDs");
            }
        }

        /// <summary>
        /// Hash API key for secure storage and comparison
        /// </summary>
        private static string HashApiKey(string apiKey)
        {
            // SHA-256 with no other input, so the hash is deterministic. That is what lets a hash
            // computed later match the stored rows.
            using var sha256 = SHA256.Create();
            var bytes = Encoding.UTF8.GetBytes(apiKey);
            var hash = sha256.ComputeHash(bytes);
            // Base64 of the 32-byte hash is always 44 characters. A null key throws inside
            // GetBytes, and every caller catches that.
            return Convert.ToBase64String(hash);
        }
    }
}
