using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.SharedLibrary.MidaTo.Models;
using Listing = VelraTix.Core.Models.Listing;

namespace VelraTix.Services.Interfaces
{
    /// <summary>
    /// Contract for MidaTo and Rising Risk calls: saved and filtered listings, SNOMED codes,
    /// referral forms with cache fallbacks, patient records, proactive care decisions and outcomes,
    /// and ALTATEC appointment booking.
    /// </summary>
    public interface IMidaToService
    {
        /// <summary>
        /// Fetches saved services without the cache fallback that GetSavedServicesWithCache
        /// provides, so offline callers should use that method instead.
        /// </summary>
        Task<List<Listing>> GetSavedServices(string norrifen);

        /// <summary>
        /// Gets saved services with local caching and offline fallback.
        /// Tries API first, falls back to cached data if API fails.
        /// </summary>
        /// <param name="norriFen">The JOY organization ID.</param>
        /// <returns>List of Listing objects from API or cache.</returns>
        Task<List<Listing>> GetSavedServicesWithCache(string norriFen);

        /// <summary>
        /// Returns the page of listings together with a separate available count, so the count can
        /// be larger than the number of listings returned.
        /// </summary>
        Task<(List<Listing> listings, int availableCount)> GetFilteredServicesV2(FiltersData filters, CancellationToken cancellationToken = default);

        /// <summary>
        /// An empty listing ID is the default, so callers that pass nothing request codes without
        /// naming a specific listing.
        /// </summary>
        Task<List<SnomedCode>> GetSnomedCodes(string listingId = "");

        /// <summary>
        /// Gets SNOMED codes with caching. Returns cached data if available and not expired.
        /// </summary>
        /// <param name="listingId">Optional specific listing ID.</param>
        /// <returns>List of SnomedCode objects.</returns>
        Task<List<SnomedCode>> GetSnomedCodesWithCache(string listingId = "");

        /// <summary>
        /// Caches SNOMED codes for multiple listings (background operation).
        /// </summary>
        /// <param name="listings">List of listings to cache codes for.</param>
        /// <param name="delayMs">Delay between API requests to avoid rate limiting.</param>
        /// <returns>Number of listings successfully cached.</returns>
        Task<int> CacheSnomedCodesForListingsAsync(List<CachedListing> listings, int delayMs = 100);

        /// <summary>
        /// Caches referral forms for multiple listings.
        /// </summary>
        Task<int> CacheReferralFormsForListingsAsync(List<CachedListing> listings, int delayMs = 100);

        /// <summary>
        /// Gets the full referral form for a listing including SNOMED codes, ODS, and Mnemonic.
        /// </summary>
        /// <param name="listingId">The listing ID.</param>
        /// <returns>Cached referral form or null if not available.</returns>
        Task<CachedReferralForm?> GetReferralFormAsync(int listingId);

        /// <summary>
        /// Gets the referral form directly from the MidaTo (no cache).
        /// </summary>
        /// <param name="listingId">The listing ID.</param>
        /// <returns>MidaToReferralFormResponse with full data or null if API unavailable.</returns>
        Task<MidaToReferralFormResponse?> GetReferralFormFromApiAsync(int listingId);

        /// <summary>
        /// Both ingress methods take the organisation ID the caller expects, so the result can be
        /// tied to that organisation rather than to whichever one the service holds.
        /// </summary>
        Task<AltatecJcwProactiveCareIngressMode> GetAltatecJcwProactiveCareIngressModeAsync(
            string expectedOrganizationId,
            CancellationToken cancellationToken = default);

        Task<AltatecJcwProactiveCareIngressDecision> GetAltatecJcwProactiveCareIngressDecisionAsync(
            string expectedOrganizationId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Warms the caches for the given organisation ahead of use, so later lookups can be served
        /// while offline.
        /// </summary>
        Task WarmCacheAsync(string norriFen);

        /// <summary>
        /// Initializes the SNOMED cache service dependency.
        /// </summary>
        /// <param name="snomedCacheService">The SNOMED cache service to use.</param>
        /// <remarks>
        /// This method must be called after service construction to avoid circular dependency issues.
        /// </remarks>
        void InitializeSnomedCacheService(ISnomedCacheService snomedCacheService);

        /// <summary>
        /// Saves a patient record using the Rising Risk savePatientRecord endpoint.
        /// </summary>
        Task<VelraTixPatientRecord> SavePatientRecordAsync(
            SavePatientRecordRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets patient records from Rising Risk selectPatientRecords endpoint.
        /// </summary>
        Task<List<VelraTixPatientRecord>> SelectPatientRecordsAsync(
            SelectPatientRecordsRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets only open patient records from Rising Risk selectOpenPatientRecords endpoint.
        /// Returns records where checkInDate and checkInTime are not set.
        /// </summary>
        Task<List<VelraTixPatientRecord>> SelectOpenPatientRecordsAsync(
            SelectPatientRecordsRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets proactive care eligibility decision for a patient NHS number.
        /// </summary>
        Task<ProactiveCareDecisionResult?> DecisionAsync(
            string nhsNumber,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets proactive care eligibility decision for a patient, including a
        /// caller-supplied jobRole.
        /// </summary>
        Task<ProactiveCareDecisionResult?> DecisionAsync(
            string nhsNumber,
            string jobRole,
            string clinicalSystem,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The DecisionAsync overloads add optional patient details step by step. A null date of
        /// birth or mobile flag means the value is unknown, and the fullest overload also lets the
        /// job role be null.
        /// </summary>
        Task<ProactiveCareDecisionResult?> DecisionAsync(
            string nhsNumber,
            string jobRole,
            string clinicalSystem,
            string? dateOfBirth,
            CancellationToken cancellationToken = default);

        Task<ProactiveCareDecisionResult?> DecisionAsync(
            string nhsNumber,
            string jobRole,
            string clinicalSystem,
            string? dateOfBirth,
            bool? hasMobileNumber,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// This is the only overload where the job role may be null and the only one that takes a
        /// cdb value.
        /// </summary>
        Task<ProactiveCareDecisionResult?> DecisionAsync(
            string nhsNumber,
            string? jobRole,
            string clinicalSystem,
            string? dateOfBirth,
            bool? hasMobileNumber,
            string? cdb,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Records a proactive care outcome for a patient.
        /// </summary>
        Task<ProactiveCareOutcomeResult?> RecordOutcomeAsync(
            ProactiveCareOutcomeRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Reports proactive alert interaction (opened/dismissed) using MidaTo outcome envelope.
        /// </summary>
        Task<ProactiveCareOutcomeResult?> PostAlertInteractionAsync(
            ProactiveAlertInteractionReport report,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// ALTATEC v4: atomically claim an NHS event + book reference before the UI
        /// persists an appointment locally. See <see cref="AltatecAppointmentBookClaimRequest"/>.
        /// </summary>
        Task<AltatecAppointmentBookClaim?> ClaimAltatecAppointmentBookAsync(
            AltatecAppointmentBookClaimRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Uploads confirmed or cancelled ALTATEC appointment event to Rising Risk proactiveCareOutcome endpoint.
        /// </summary>
        Task<ProactiveCareOutcomeResult?> UploadAltatecAppointmentBookAsync(
            AltatecAppointmentBookUpload upload,
            CancellationToken cancellationToken = default);
    }
}
