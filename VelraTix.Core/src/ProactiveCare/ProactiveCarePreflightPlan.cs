/*
 * Holds a preflight route, the patient record, journal reasons and an optional mode.
 * WithheldReason is "decision_gate_unresolved" unless an initializer sets it.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.ProactiveCare;

public sealed record ProactiveCarePreflightPlan(
    ProactiveCarePreflightRoute Route,
    VelraTixPatientRecord Record,
    IReadOnlyList<string> JournalReasons,
    AltatecJcwProactiveCareIngressMode? Mode = null)
{
    public string WithheldReason { get; init; } =
        "decision_gate_unresolved";
}
