using VelraTix.Core.Common;

namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Extension methods for collections of ClinicalEvents.
/// These operate on the result of IClinicalSystemService calls
/// rather than requiring those calls to be filtered at retrieval.
/// </summary>
public static class ClinicalEventExtensions
{
    /// <summary>
    /// Evaluates whether a patient has given SMS consent within the last two months
    /// by examining their medical history for the relevant consent codes.
    /// </summary>
    /// <remarks>
    /// YES code: 699237001.
    /// NO code:  513631000000106.
    ///
    /// Consent is evaluated within a two month window from today. A NO code in
    /// the window means no consent. Otherwise a YES code in the window means
    /// consent, and if there are no events in the window at all the result
    /// defaults to true.
    ///
    /// Example usage:
    /// <code>
    /// var result = await service.GetMedicalHistory(patientId);
    /// var consented = result.ConfirmSmsConsent();
    /// </code>
    /// </remarks>
    /// <param name="result">The result from IClinicalSystemService.GetMedicalHistory.</param>
    public static Result<bool> ConfirmSmsConsent(
        this Result<IReadOnlyList<ClinicalEvent>> result)
    {
        // A failed history lookup passes its error through unchanged rather than being read as no
        // consent.
        if (!result.IsSuccess)
            return Result<bool>.Fail(result.Error);

        // The window is a flat 60 days, not two calendar months, measured against UTC now.
        var cutoff = DateTime.UtcNow - ConsentWindow;

        // Events with a null Date compare false here, so undated codes never count towards
        // consent.
        var recent = result.Value
            .Where(e => e.Date >= cutoff)
            .ToList();

        // SNOMED code for YES - consent given (699237001)
        var hasYes = recent.Any(e => e.Code?.SnomedCode == "699237001");

        // SNOMED code for NO - consent refused (513631000000106)
        var hasNo = recent.Any(e => e.Code?.SnomedCode == "513631000000106");

        // A NO anywhere in the window wins even when a YES is also present; no events at all gives
        // true.
        var consented = !hasNo && (hasYes || recent.Count == 0);
        return Result<bool>.Ok(consented);
    }

    /// <summary>
    /// The window within which SMS consent records are considered current.
    /// </summary>
    private static readonly TimeSpan ConsentWindow = TimeSpan.FromDays(2 * 30);
}
