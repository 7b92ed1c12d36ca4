/*
 * Settable carrier for a flag, cohort, flow id, environment, bearer token, ODS code, and a user,
 * patient and organisation. Each starts as an empty string or a new instance, so none starts null.
 */
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.Models;

public class ServerPayload
{
    public bool Demo { get; set; }

    public string Cohort { get; set; } = string.Empty;

    public string FlowId { get; set; } = string.Empty;

    public string Environment { get; set; } = string.Empty;

    public string BearerToken { get; set; } = string.Empty;

    public string OdsCode { get; set; } = string.Empty;

    public User User { get; set; } = new();

    public Patient Patient { get; set; } = new();

    public ClinicalSystemOrganisation Organization { get; set; } = new();
}
