/*
 * Holds request and analytics data shapes for the rising-risk feature. ServiceScores maps its
 * properties to snake_case JSON names for System.Text.Json. StringOrStringListConverter lets a
 * list property accept either a single JSON string or an array of strings, and always writes the
 * list back as an array.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Concurrent;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk;

public class SavePatientRecordRequest
{
    /// <summary>
    /// The null! initializer silences the nullable warning without giving a default, so a request
    /// built without a name holds null here.
    /// </summary>
    public string PatientName { get; set; } = null!;
    public string? PatientDateOfBirth { get; set; }
    public string? Ethnicity { get; set; }
    public string? OrganizationName { get; set; }
    public string? NhsNumber { get; set; }
    public string? SeenBy { get; set; }
    public string? Service { get; set; }
    public string? WhyHelp { get; set; }
    public List<int> SuggestedServicesIds { get; set; } = new();
    public List<RecommendedServiceLean> SuggestedServices { get; set; } = new();
    public string? WhyService { get; set; }
    public string? Code { get; set; }
    public string? Type { get; set; }
    public string? Cohort { get; set; }
    public string? Pathway { get; set; }
    /// <summary>
    /// Unless a caller sets them, Origin carries a fixed default tag, and FlowId and WhatsAppNumber
    /// are empty.
    /// </summary>
    public string Origin { get; set; } = "velratix_standard_flow";
    public string FlowId { get; set; } = string.Empty;
    public string WhatsAppNumber { get; set; } = string.Empty;
}

public class SelectPatientRecordsRequest
{
    public string? NhsNumber { get; set; }
    public string? PatientName { get; set; }
    public DateTime? Date { get; set; }
    /// <summary>
    /// Data-annotation validation rejects a request whose Code is missing. The null! initializer
    /// does not supply a value.
    /// </summary>
    [Required]
    public string Code { get; set; } = null!;
    public string? Type { get; set; }
    public int? Limit { get; set; }
}

public class ServiceCategoryStats
{
    public string Category { get; set; } = string.Empty;
    public int TotalIdentified { get; set; }
    public int TotalReferred { get; set; }
    public int TotalMissed { get; set; }
    public double ReferralRate { get; set; }
    public double AverageRiskScore { get; set; }
    public string Trend { get; set; } = string.Empty;
    public int TrendChange { get; set; }
}

public class ServiceScores
{
    [JsonPropertyName("coverage_score")]
    public double? CoverageScore { get; set; }
    
    [JsonPropertyName("llm_score")]
    public double? LlmScore { get; set; }
    
    [JsonPropertyName("reranked_score")]
    public double? RerankedScore { get; set; }
    
    [JsonPropertyName("activity_score")]
    public double? ActivityScore { get; set; }
    
    [JsonPropertyName("final_score")]
    public double? FinalScore { get; set; }
}

public sealed class StringOrStringListConverter : System.Text.Json.Serialization.JsonConverter<List<string>>
{
    /// <summary>
    /// This Read method lets a single string stand in for a one-item list.
    /// </summary>
    public override List<string> Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
    {
        if (reader.TokenType == System.Text.Json.JsonTokenType.String)
        {
            // A lone string such as "a" becomes a one-item list. A JSON null string token becomes
            // an empty string.
            return new List<string> { reader.GetString() ?? string.Empty };
        }
        if (reader.TokenType == System.Text.Json.JsonTokenType.StartArray)
        {
            var list = new List<string>();
            // Items are read until the closing bracket. Null elements become empty strings, and a
            // number or object element makes GetString throw.
            while (reader.Read())
            {
                if (reader.TokenType == System.Text.Json.JsonTokenType.EndArray)
                    break;
                list.Add(reader.GetString() ?? string.Empty);
            }
            return list;
        }
        // Any other token, such as a number or an object, fails the read with a JsonException.
        throw new System.Text.Json.JsonException($"Expected string or array, got {reader.TokenType}");
    }

    public override void Write(System.Text.Json.Utf8JsonWriter writer, List<string> value, System.Text.Json.JsonSerializerOptions options)
    {
        // Output is always an array, so a value read from "a" is written back as ["a"].
        writer.WriteStartArray();
        foreach (var item in value)
        {
            writer.WriteStringValue(item);
        }
        writer.WriteEndArray();
    }
}

public class SlippageAnalytics
{
    public string OrganizationNorriFen { get; set; } = string.Empty;
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public List<CategorySlippage> CategoryBreakdown { get; set; } = new();
    public List<SlippageTrendPoint> TrendData { get; set; } = new();
    public int TotalMissedOpportunities { get; set; }
    public List<MissedOpportunity> MissedOpportunities { get; set; } = new();
}

public class SlippageTrendPoint
{
    public DateTime Date { get; set; }
    public int Count { get; set; }
    /// <summary>
    /// Category uses null! without a default, so it stays null until it is assigned.
    /// </summary>
    public string Category { get; set; } = null!;
}
