/*
 * Validates a health check record with FluentValidation. Unconditional rules require coded
 * selections for ethnicity, physical activity and smoking status, at least one coded
 * family-history entry, and positive height, weight, waist and BMI values. Conditional rules then
 * require advice and referral items when BMI passes an ethnicity-dependent threshold or when the
 * physical activity category reads as inactive. The static helpers at the bottom make those
 * decisions from the Title of the selected Ethnicity and PhysicalActivityIndex, not from their
 * Code, so a coded entry with a missing or reworded title skips the conditional rules.
 */
using VelraTix.Core.Models;
using FluentValidation;

namespace VelraTix.SharedPlatformLibrary.HealthChecker.Validators;

public class HealthCheckInformationValidator : AbstractValidator<HealthCheckInformation>
{
    public HealthCheckInformationValidator()
    {
        RuleFor(x => x.Ethnicity)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Ethnicity is required.");

        // The rule targets the whole object, so OverridePropertyName is needed to report its error
        // under IHD1stDegree. It passes as soon as any one of the three entries has a non-empty
        // code.
        RuleFor(x => x)
            .Must(x => (x.IHD1stDegree != null && !String.IsNullOrEmpty(x.IHD1stDegree.Code)) ||
                      (x.DiabetesMelitus != null && !String.IsNullOrEmpty(x.DiabetesMelitus.Code)) ||
                      (x.NoRelevantFamilyHistory != null && !String.IsNullOrEmpty(x.NoRelevantFamilyHistory.Code)))
            .WithMessage("Family history is required (IHD, Diabetes, or No Relevant Family History).")
            .OverridePropertyName(nameof(HealthCheckInformation.IHD1stDegree));

        // GreaterThan(0) treats 0, the default for an unset number, as missing, and negatives fail
        // too.
        RuleFor(x => x.Height)
            .GreaterThan(0)
            .WithMessage("Height (O/E - standing height) is required.");

        RuleFor(x => x.Weight)
            .GreaterThan(0)
            .WithMessage("Weight (O/E - body weight) is required.");

        RuleFor(x => x.WasitCircumference)
            .GreaterThan(0)
            .WithMessage("Waist circumference is required.");

        // BMI is not calculated here; it must already be set on the model before validation.
        RuleFor(x => x.BodyMassIndex)
            .GreaterThan(0)
            .WithMessage("Body mass index is required (enter height and weight to calculate).");

        RuleFor(x => x.PhysicalActivityIndex)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Physical activity index is required.")
            .OverridePropertyName(nameof(HealthCheckInformation.PhysicalActivityIndex));

        RuleFor(x => x.CurrentSmokingStatus)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Current smoking status is required.");

        // Example: a BMI of 28 with an ethnicity title containing "South Asian" requires the
        // advice, while a BMI of 28 with any other title does not. A BMI of exactly 30 never
        // triggers the rule because the comparisons are strict.
        RuleFor(x => x.AdviceAboutWeight)
            .Equal(true)
            .WithMessage("Very brief advice about weight is required when BMI > 30 (or > 27.5 for South Asian).")
            .When(x => x.BodyMassIndex > 30 || (x.BodyMassIndex > 27.5 && IsSouthAsian(x)));

        // The same BMI condition as the rule above is repeated inline, and either it or an
        // inactive activity category makes the referral code required.
        RuleFor(x => x.ExerciseOnReferral)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Exercise on Referral is required when BMI threshold is met or when physical activity is inactive/moderately inactive.")
            .When(x => (x.BodyMassIndex > 30 || (x.BodyMassIndex > 27.5 && IsSouthAsian(x))) || IsPhysicalActivityInactive(x));

        RuleFor(x => x.RecommendedWalks)
            .Equal(true)
            .WithMessage("Recommend Harrow Health Walks is required when BMI threshold is met or when physical activity is inactive/moderately inactive.")
            .When(x => (x.BodyMassIndex > 30 || (x.BodyMassIndex > 27.5 && IsSouthAsian(x))) || IsPhysicalActivityInactive(x));

        RuleFor(x => x.BriefInterventionPhysicalActivity)
            .Equal(true)
            .WithMessage("Brief intervention for physical activity is required when physical activity is inactive or moderately inactive.")
            .When(x => IsPhysicalActivityInactive(x));

        RuleFor(x => x.ExerciseReferralPhysicalActivity)
            .Must(x => x != null && !String.IsNullOrEmpty(x.Code))
            .WithMessage("Exercise on Referral (physical activity) is required when physical activity is inactive or moderately inactive.")
            .When(x => IsPhysicalActivityInactive(x));

        RuleFor(x => x.RecommendHealthWalksPhysicalActivity)
            .Equal(true)
            .WithMessage("Recommend Harrow Health Walks is required when physical activity is inactive or moderately inactive.")
            .When(x => IsPhysicalActivityInactive(x));
    }

    /// <summary>
    /// Each step is null-conditional, so a null model, ethnicity or title yields false rather than
    /// throwing. The match is a case-insensitive substring test on the title.
    /// </summary>
    internal static bool IsSouthAsian(HealthCheckInformation? x) => x?.Ethnicity?.Title?.Contains("South Asian", StringComparison.OrdinalIgnoreCase) == true;
    internal static bool IsBmiThresholdMet(HealthCheckInformation x) => x is not null && (x.BodyMassIndex > 30 || (x.BodyMassIndex > 27.5 && IsSouthAsian(x)));
    internal static bool IsPhysicalActivityInactive(HealthCheckInformation? x)
    {
        // A missing index or title becomes an empty string, so both checks return false and every
        // inactivity-dependent rule is skipped.
        var title = x?.PhysicalActivityIndex?.Title ?? String.Empty;
        // Matching "Moderately inactive" counts only that category; "Moderately active" does not
        // count.
        return title.Contains("Inactive", StringComparison.OrdinalIgnoreCase) || title.Contains("Moderately inactive", StringComparison.OrdinalIgnoreCase);
    }
}
