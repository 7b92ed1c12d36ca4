/*
 * Turns an existing triage patient record into a rising-risk confirmation response that is always
 * flagged as rising risk and carries that record's id. Each lean recommended service is mapped to
 * a full recommended service. Its listing id comes from the service itself or, failing that, from
 * the record's listing id at the same position. When the record lists no services but names one, a
 * single service is built from that name and its reason. Explanation text is copied through, and
 * each short list is left empty when its text is blank.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.ProactiveCareAlert;

public static class ExistingTriageAlertFactory
{
    public static RisingRiskConfirmationResponse Create(VelraTixPatientRecord record)
    {
        ArgumentNullException.ThrowIfNull(record);

        // A null listing-id list is treated as empty, so the indexing and FirstOrDefault below
        // never see null.
        var listingIds = record.ListingIds ?? [];
        var recommendedServices = (record.RecommendedServices ?? [])
            .Select((service, index) => ToRecommendedService(service, ResolveListingId(service, listingIds, index)))
            .ToList();

        // The fallback runs only when no lean services were mapped; if the service name is also
        // blank, the response carries no services.
        if (recommendedServices.Count == 0 && !String.IsNullOrWhiteSpace(record.Service))
        {
            // FirstOrDefault gives 0 on an empty list, and the check below turns 0 or a negative
            // value into an empty listing id.
            var fallbackListingId = listingIds.FirstOrDefault();
            recommendedServices.Add(new RecommendedService
            {
                ListingId = fallbackListingId > 0 ? fallbackListingId.ToString() : String.Empty,
                Title = record.Service,
                Description = String.Empty,
                Tags = [],
                Postcode = String.Empty,
                WhyRecommended = new WhyRecommended
                {
                    Reason = record.WhyService ?? String.Empty,
                    ReasonShort = String.IsNullOrWhiteSpace(record.WhyService) ? [] : [record.WhyService]
                },
                WhyRecommendedShort = String.IsNullOrWhiteSpace(record.WhyService) ? [] : [record.WhyService],
                Scores = new ServiceScores(),
                Source = "existing_triage",
                CandidateRef = String.Empty
            });
        }

        return new RisingRiskConfirmationResponse
        {
            IsRisingRisk = true,
            ExistingTriageRecordId = record.Id,
            RecommendedServices = recommendedServices,
            PatientNeedsSummary = new PatientNeedsSummary
            {
                ClinicalTags = [],
                IdentifiedNeeds = [],
                Explanation = record.WhyHelp ?? String.Empty,
                ExplanationShort = String.IsNullOrWhiteSpace(record.WhyHelp) ? [] : [record.WhyHelp]
            }
        };
    }

    private static string ResolveListingId(
        RecommendedServiceLean service,
        IReadOnlyList<int> listingIds,
        int index)
    {
        // The service's own positive id wins; for example, id 0 at index 1 with listing ids [5, 9]
        // yields "9", while an index past the list or a non-positive entry yields empty.
        if (service.ListingId > 0)
            return service.ListingId.ToString();

        if (index < listingIds.Count && listingIds[index] > 0)
            return listingIds[index].ToString();

        return String.Empty;
    }

    private static RecommendedService ToRecommendedService(RecommendedServiceLean service, string listingId) => new()
    {
        ListingId = listingId,
        Title = service.Title,
        Description = service.Description,
        Tags = [],
        Postcode = String.Empty,
        WhyRecommended = new WhyRecommended
        {
            Reason = service.WhyRecommended,
            ReasonShort = String.IsNullOrWhiteSpace(service.WhyRecommended) ? [] : [service.WhyRecommended]
        },
        WhyRecommendedShort = String.IsNullOrWhiteSpace(service.WhyRecommended) ? [] : [service.WhyRecommended],
        Scores = new ServiceScores(),
        MicroPitch = service.Micropitch,
        Url = service.Url,
        Source = "existing_triage",
        CanRefer = false,
        CanSignPost = false,
        Tooltip = service.Tooltip,
        OrganisationName = service.Organization,
        CandidateRef = String.Empty
    };
}
