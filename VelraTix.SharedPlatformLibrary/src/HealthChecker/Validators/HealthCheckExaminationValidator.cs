/*
 * Validates a recorded health-check examination with FluentValidation. It reports missing required
 * readings and selections, and it also reports follow-up actions that become mandatory once blood
 * pressure, the cholesterol ratio value or the QRISK score crosses a threshold. Each conditional
 * rule has its own When guard, so every unmet follow-up produces its own message rather than
 * stopping at the first. A coded selection counts as made only when it is non-null and its Code is
 * non-empty. Follow-up flags must be exactly true.
 */
using FluentValidation;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.HealthChecker.Validators;

public class HealthCheckExaminationValidator : AbstractValidator<HealthCheckExamination>
{
    public HealthCheckExaminationValidator()
    {
        // Zero or a negative value fails, so zero is reported as the pulse not being entered.
        RuleFor(x => x.ManualPulseRateValue)
            .GreaterThan(0)
            .WithMessage("Manual pulse rate is required.");

        RuleFor(x => x.PulseRhythm)
            .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
            .WithMessage("Pulse rhythm must be selected.");

        RuleFor(x => x.TotalCholesterolHDLRatio)
            .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
            .WithMessage("Total Cholesterol: HDL Ratio must be selected.");

        RuleFor(x => x.HbA1cOrGlucose)
            .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
            .WithMessage("HbA1c or glucose option must be selected.");

        // This guard fires for any non-blank QRISK text, even text that does not parse as a
        // number, unlike the percentage-based rules further down.
        When(x => !string.IsNullOrWhiteSpace(x.QRiskCVDRiskValue), () =>
            RuleFor(x => x.CVDRiskScoreExplained)
                .Equal(true)
                .WithMessage("CVD Risk Score must be explained to patient."));

        When(x => !string.IsNullOrWhiteSpace(x.QRiskCVDRiskValue), () =>
            RuleFor(x => x.AverageQRiskForAge)
                .Equal(true)
                .WithMessage("Average QRISK for Age must be recorded."));

        // Both readings must be strictly above their limits. For example, 150/95 triggers these
        // rules, while 150/90 or 140/95 does not.
        When(x => x.SystolicBP > 140 && x.DiastolicBP > 90, () =>
            RuleFor(x => x.BriefInterventionPhysicalActivityBP)
                .Equal(true)
                .WithMessage("Brief intervention for physical activity (Pulse & BP) is required when BP > 140/90."));

        When(x => x.SystolicBP > 140 && x.DiastolicBP > 90, () =>
            RuleFor(x => x.ReferralHypertensionScreen)
                .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
                .WithMessage("Refer to GP or clinical professional for Hypertension screen is required when BP > 140/90."));

        When(x => x.SystolicBP > 140 && x.DiastolicBP > 90, () =>
            RuleFor(x => x.ReferHealthWalksBP)
                .Equal(true)
                .WithMessage("Refer to Harrow Health Walks (Pulse & BP) is required when BP > 140/90."));

        // The comparison is strict, so a value of 5.0 leaves these rules off and 5.1 turns them
        // on.
        When(x => x.TotalCholesterolHDLRatioValue > 5, () =>
            RuleFor(x => x.BriefInterventionPhysicalActivityCholesterol)
                .Equal(true)
                .WithMessage("Brief intervention for physical activity (Bloods) is required when total Cholesterol > 5 mmol."));

        When(x => x.TotalCholesterolHDLRatioValue > 5, () =>
            RuleFor(x => x.ReferralCholesterol)
                .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
                .WithMessage("Refer to GP or clinical professional (Bloods) is required when total Cholesterol > 5 mmol."));

        When(x => x.TotalCholesterolHDLRatioValue > 5, () =>
            RuleFor(x => x.ReferHealthWalksCholesterol)
                .Equal(true)
                .WithMessage("Refer to Harrow Health Walks (Bloods) is required when total Cholesterol > 5 mmol."));

        // Going through the helper means a blank or unparsable QRISK value silently skips all four
        // of these rules.
        When(x => QRiskPercentGreaterThan(x, 10), () =>
            RuleFor(x => x.ReferralQRisk)
                .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
                .WithMessage("Refer to GP or clinical professional (Risk) is required when QRISK > 10%."));

        When(x => QRiskPercentGreaterThan(x, 10), () =>
            RuleFor(x => x.BriefInterventionPhysicalActivityQRisk)
                .Equal(true)
                .WithMessage("Brief intervention for physical activity (Risk) is required when QRISK > 10%."));

        When(x => QRiskPercentGreaterThan(x, 10), () =>
            RuleFor(x => x.ReferralExerciseQRisk)
                .Must(x => x != null && !string.IsNullOrEmpty(x.Code))
                .WithMessage("Referral to exercise (Risk) is required when QRISK > 10%."));

        When(x => QRiskPercentGreaterThan(x, 10), () =>
            RuleFor(x => x.ReferredHealthWalksQRisk)
                .Equal(true)
                .WithMessage("Referred to Harrow Health Walks (Risk) is required when QRISK > 10%."));
    }

    /// <summary>
    /// Returns false for blank or unparsable text. Otherwise it compares the parsed number strictly
    /// against the threshold. For example, "12.5" parses to 12.5, which is greater than 10 and
    /// gives true, while "10" gives false.
    /// </summary>
    private static bool QRiskPercentGreaterThan(HealthCheckExamination x, double threshold)
    {
        if (string.IsNullOrWhiteSpace(x.QRiskCVDRiskValue))
            return false;

        // The invariant culture makes a dot the decimal separator regardless of the machine's
        // locale.
        return double.TryParse(
            x.QRiskCVDRiskValue,
            System.Globalization.NumberStyles.Any,
            System.Globalization.CultureInfo.InvariantCulture,
            out var qRiskPercent) && qRiskPercent > threshold;
    }
}
