using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.ProactiveCareAlert.Ports;

/// <summary>
/// Presenter port: the platform host prepares its UI before evaluation and completes
/// the result lifecycle with the decision afterwards.
/// </summary>
public interface IProactiveAlertPresenter
{
    /// <summary>
    /// False refuses the evaluation; the coordinator then skips this context.
    /// </summary>
    Task<bool> PrepareAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default);

    Task CompleteAsync(PatientEvaluationContext context, ProactiveAlertDecision decision, CancellationToken cancellationToken = default);
}
