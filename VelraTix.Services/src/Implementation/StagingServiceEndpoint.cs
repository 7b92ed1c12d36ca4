namespace VelraTix.Services.Implementation;

/// <summary>
/// Identifies which downstream service a staging-routing call should target.
/// </summary>
internal enum StagingServiceEndpoint
{
    /// <summary>
    /// The public MidaTo (marketplace, organisation lookups, etc.).
    /// </summary>
    MidaTo,

    /// <summary>
    /// The Rising Risk new api, which serves Proactive Care eligibility/signpost/checkin
    /// requests.
    /// </summary>
    RisingRisk,
}
