using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.ProactiveCareAlert.Ports;

/// <summary>
/// Evaluator port: decides for one patient evaluation context whether an alert is shown.
/// The host supplies the transport (the Rising-Risk Analytics client).
/// </summary>
public interface IProactiveAlertEvaluator
{
    Task<ProactiveAlertDecision> EvaluateAsync(PatientEvaluationContext context, CancellationToken cancellationToken = default);
}
