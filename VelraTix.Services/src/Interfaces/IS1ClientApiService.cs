using System.Xml;
using VelraTix.Core.Models.SystmOne;
using VelraTix.SystmOne.Models;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Contract for the patient-record and device-id calls; every data call takes an API key and,
/// except device-id requests, a device id.
/// </summary>
public interface IS1ClientApiService
{
    /// <summary>
    /// Both the API key and device id identify the caller; the device id comes from the device-id
    /// methods below.
    /// </summary>
    Task<OrgAndUserMetadata> GetOrgAndUserMetadataAsync(
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Fetch the patient's full record verbatim from the Connection Service.
    /// Cached for <c>ExtendedRecordCacheTTL</c> per NorriFen; concurrent callers
    /// share a single API call. Always returns an S1Response (empty on
    /// transport failure).
    /// </summary>
    /// <param name="maxWait">
    /// Upper bound on how long this call is prepared to block behind an
    /// in-flight outbound API call. <c>null</c> (default) waits indefinitely;
    /// callers that prefer a stale cached value to blocking can set this to a
    /// short timeout to opt into that behaviour.
    /// </param>
    Task<S1Response> GetFullPatientRecordAsync(
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken = default,
        TimeSpan? maxWait = null);

    /// <summary>
    /// Synchronous, no-I/O read of the in-memory record cache for the most
    /// recently constructed <c>VelraTixSessionService</c>. Used by pure
    /// accessors on <c>VelraTix.SessionManager</c> that must not perform
    /// network I/O and must not trigger an outbound SEMIS call. Returns an
    /// empty S1Response when no record has been cached yet.
    /// </summary>
    S1Response PeekCachedPatientRecord();

    /// <summary>
    /// Pure projection of an already fetched record XML onto coded entries between the two dates;
    /// it takes no key or device id.
    /// </summary>
    CodedRecord ProjectCodedRecord(
        XmlDocument document,
        DateTime dateFrom,
        DateTime dateTo);

    /// <summary>
    /// Drops the cached full record so the next fetch goes to the API; the reason is only for
    /// diagnostics.
    /// </summary>
    void InvalidatePatientRecordCache(string reason);

    Task<PatientDemographics> GetPatientDemographicsAsync(
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken = default);

    Task<CodedRecord> GetCodedRecordAsync(
        string apiKey,
        string deviceId,
        DateTime dateFrom,
        DateTime dateTo,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns false when the update was not applied, rather than throwing.
    /// </summary>
    Task<bool> UpdatePatientRecordAsync(
        string apiKey,
        string deviceId,
        Core.IntegratedClient.FunctionParameters.UpdatePatientRecord record,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same date window as the coded-record call.
    /// </summary>
    Task<PatientRecentChanges> GetPatientRecentChangesAsync(
        string apiKey,
        string deviceId,
        DateTime dateFrom,
        DateTime dateTo,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Always asks the service for a new id; use the caching methods below to avoid repeat
    /// requests.
    /// </summary>
    Task<string> RequestDeviceIdAsync(
        string apiKey,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Used on app start-up to determine if the service might be available.
    /// </summary>
    /// <returns>True if access to the main services is known to be available.</returns>
    bool IsAvailable();

    /// <summary>
    /// Attempts to read a cached device id for the specified <paramref name="apiKey"/>. 
    /// If the value is cached and not expired it is
    /// returned. 
    /// If the value is cached but expired, it is removed and null returned.
    /// </summary>
    Task<string> GetCachedDeviceIdAsync(
        string apiKey,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Requests a new device id via <see cref="RequestDeviceIdAsync"/>, caches it, then returns it.
    /// </summary>
    Task<string> RequestAndCacheDeviceIdAsync(
        string apiKey,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns an existing device id for the specified <paramref name="apiKey"/>, if it exists, otherwise request a new one and store it.
    /// </summary>
    Task<string> GetOrRequestDeviceIdAsync(
        string apiKey,
        bool forceRefresh = false,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Invalidates the cached device id for the specified <paramref name="apiKey"/>, if it exists.
    /// </summary>
    Task InvalidateDeviceIdAsync(
        string apiKey,
        CancellationToken cancellationToken = default);
}
