using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// The outcome of a server analysis.
/// </summary>
internal sealed record ServerProactiveCareResult(
    string Cohort,
    string Pathway,
    string? FlowId,
    RisingRiskConfirmationResponse Analysis);
