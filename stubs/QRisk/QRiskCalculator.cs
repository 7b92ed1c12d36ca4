// Stands in for the QRISK2/QRISK3 and heart-age calculators that the health check calls. The real
// algorithms are ClinRisk's, no package here serves them, and they are not rebuilt: every
// calculation reports that it could not be made, which the health check shows as its error.
using VelraTix.Core.Models;

namespace VelraTix.SharedResources.Helpers;

public sealed class QRiskResult
{
    public bool IsSuccess { get; init; }
    public string FailureReason { get; init; }
    public double Score { get; init; }
    public int? HeartAge { get; init; }
    public IReadOnlyList<string> Warnings { get; init; } = Array.Empty<string>();
    public IReadOnlyList<string> FoundFactors { get; init; } = Array.Empty<string>();
}

public static class QRiskCalculator
{
    private const string Unavailable = "the QRISK calculator is not available in this build";

    public static Task<QRiskResult> CalculateQRisk2(HealthCheckInformation information, HealthCheckExamination examination, Patient patient) =>
        Task.FromResult(new QRiskResult { IsSuccess = false, FailureReason = Unavailable });

    public static Task<QRiskResult> CalculateQRisk3(HealthCheckInformation information, HealthCheckExamination examination, Patient patient) =>
        Task.FromResult(new QRiskResult { IsSuccess = false, FailureReason = Unavailable });
}
