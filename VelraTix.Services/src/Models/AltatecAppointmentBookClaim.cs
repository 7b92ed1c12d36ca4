using System.Globalization;
using System.Text.Json.Serialization;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Asks to be the one machine that reads a practice's ALTATEC appointment book for a clinician.
/// </summary>
public sealed record AltatecAppointmentBookClaimRequest(
    [property: JsonPropertyName("ods_code")] string OdsCode,
    [property: JsonPropertyName("cdb")] string Cdb,
    [property: JsonPropertyName("machine_id")] string MachineId);

/// <summary>
/// The answer to a claim: granted with its id and the date window to read, or refused with how
/// long to wait.
/// </summary>
public sealed class AltatecAppointmentBookClaim
{
    [JsonPropertyName("claim")]
    public bool Claim { get; set; }

    [JsonPropertyName("claim_id")]
    public string? ClaimId { get; set; }

    [JsonPropertyName("from_date")]
    public string? FromDate { get; set; }

    [JsonPropertyName("to_date")]
    public string? ToDate { get; set; }

    [JsonPropertyName("retry_after_minutes")]
    public int? RetryAfterMinutes { get; set; }

    /// <summary>The window to read, or null when either date is missing, unreadable or the window runs backwards.</summary>
    public (DateOnly From, DateOnly To)? Window()
    {
        if (!DateOnly.TryParseExact(FromDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var from)
            || !DateOnly.TryParseExact(ToDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var to)
            || to < from)
        {
            return null;
        }

        return (from, to);
    }
}
