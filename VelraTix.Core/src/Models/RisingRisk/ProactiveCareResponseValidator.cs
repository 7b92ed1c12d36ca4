using System;
using System.Collections.Generic;
using System.Linq;

namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// Validates Rising Risk eligibility response objects to prevent hallucinated values
/// and ensure downstream Core20Plus5 processing is defensible.
/// </summary>
public static class ProactiveCareResponseValidator
{
    /// <summary>
    /// Case-insensitive, so "dq" and "true" are accepted as well.
    /// </summary>
    private static readonly HashSet<string> EligibilityStatuses = new(StringComparer.OrdinalIgnoreCase)
    {
        "True", "False", "DQ"
    };

    public static bool IsValidEligibility(EligibilityV2Response? response)
    {
        // A null response or a null status is invalid, as is any status outside the set.
        var status = response?.RrStatus;
        return status is not null && EligibilityStatuses.Contains(status);
    }

    public static bool IsValidConfirmation(RisingRiskConfirmationResponse? response)
    {
        // A missing service list fails, but an empty list passes through to the needs-summary
        // check.
        if (response?.RecommendedServices is null)
        {
            return false;
        }
        foreach (var service in response.RecommendedServices)
        {
            // Any null service, or a service with a null reason or null short reason, rejects the
            // whole response.
            if (service == null) return false;
            if (service.WhyRecommended == null) return false;
            if (service.WhyRecommended.ReasonShort == null) return false;
            // A missing sources list is allowed. A list that contains a null entry is not.
            if (service.Sources == null) continue;
            foreach (var source in service.Sources)
            {
                if (source == null) return false;
            }
        }
        // After every service passes, the response is valid only if a needs summary is present.
        return response.PatientNeedsSummary != null;
    }
}
