using System;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.ProactiveCareAlert.Ports;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Abstract orchestration contract — accepts a host-neutral patient evaluation
/// context and returns an alert decision.
/// </summary>
public interface IProactiveCareAlertOrchestrator
{
    /// <summary>
    /// Returns the decision; the coordinator overwrites DurationMs with its own timing.
    /// </summary>
    Task<ProactiveAlertDecision> EvaluateAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default);
}

/// <summary>
/// Pipeline orchestrator: evaluates alert eligibility against the decoded
/// patient evaluation context through the injected evaluator port.
/// </summary>
public sealed class ProactiveCareAlertOrchestrator : IProactiveCareAlertOrchestrator
{
    private readonly IProactiveAlertEvaluator _evaluator;

    public ProactiveCareAlertOrchestrator(IProactiveAlertEvaluator evaluator)
    {
        _evaluator = evaluator ?? throw new ArgumentNullException(nameof(evaluator));
    }

    public Task<ProactiveAlertDecision> EvaluateAsync(
        PatientEvaluationContext context,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(context);

        // The evaluator's task is returned unwrapped, so its exceptions and cancellation reach the
        // caller unchanged.
        return _evaluator.EvaluateAsync(context, cancellationToken);
    }
}
