using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Accepts an eligibility result sent either as a JSON object or as a string holding JSON, and
    /// writes it back as a plain object.
    /// </summary>
    public class EligibilityResultConverter : JsonConverter<EligibilityResult>
    {
        /// <summary>
        /// Captures the body between a pair of triple backticks, with an optional "json" tag after
        /// the opening fence. The lazy match stops at the first closing fence, so only the first
        /// fenced block is used.
        /// </summary>
        private static readonly Regex MarkdownFence = new(@"```(?:json)?\s*([\s\S]*?)```", RegexOptions.Compiled);

        public override EligibilityResult? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // An object token is read straight through with the same options, so nothing is
            // unwrapped.
            if (reader.TokenType == JsonTokenType.StartObject)
            {
                // Already an object - deserialize directly
                return JsonSerializer.Deserialize<EligibilityResult>(ref reader, options);
            }

            // A string token holds serialized JSON, either bare or wrapped in a markdown fence.
            if (reader.TokenType == JsonTokenType.String)
            {
                // It's a quoted string - could be JSON-escaped or plain text
                var raw = reader.GetString();

                // An empty or whitespace-only string gives a null result rather than a parse
                // error.
                if (string.IsNullOrWhiteSpace(raw))
                {
                    return null;
                }

                // Strip markdown fences if present (LLM sometimes wraps JSON in ```json ... ```)
                var fenceMatch = MarkdownFence.Match(raw);
                // Surrounding whitespace is trimmed in both branches, so padding around the JSON
                // or inside the fence does not reach the parser.
                var candidate = fenceMatch.Success ? fenceMatch.Groups[1].Value.Trim() : raw.Trim();

                // Now candidate is the unwrapped JSON string (escaped JSON)
                // Deserialize it as a nested object
                var innerBytes = System.Text.Encoding.UTF8.GetBytes(candidate);
                // A separate reader over the unwrapped text. The outer reader has already consumed
                // the whole string token.
                var innerReader = new Utf8JsonReader(innerBytes);

                try
                {
                    return JsonSerializer.Deserialize<EligibilityResult>(ref innerReader, options);
                }
                catch (JsonException ex)
                {
                    // The snippet is capped at 200 characters plus an ellipsis, so a long payload
                    // does not flood the log. For example, 5,000 characters become the first 200
                    // followed by "…".
                    var snippet = candidate.Length > 200 ? candidate[..200] + "…" : candidate;
                    // The original parse error is kept as the inner exception.
                    throw new JsonException($"Failed to deserialize EligibilityResult. Raw JSON (first 200 chars): {snippet}", ex);
                }
            }

            // An explicit JSON null gives a null result.
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            // Numbers, arrays, booleans and any other token kinds are rejected.
            throw new JsonException($"Unexpected token {reader.TokenType} for EligibilityResult");
        }

        public override void Write(Utf8JsonWriter writer, EligibilityResult value, JsonSerializerOptions options)
        {
            // Write as normal object (no wrapping)
            JsonSerializer.Serialize(writer, value, options);
        }
    }
}
