/*
 * Builds the envelope object for a bridge message. For the SystmOne GetPatientRecord ack type,
 * matched case-insensitively, it returns a named class that carries requestId at the top level;
 * for any other type it returns an anonymous object with type, sessionId, source, timestamp and
 * body, and requestId is dropped.
 */
using System.Text.Json.Serialization;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal static class BridgeFrame
{
    internal const string SystmOneGetPatientRecordAck = "ehr.systmone.GetPatientRecord:ack";

    internal static bool CarriesTopLevelRequestId(string type) =>
        string.Equals(type, SystmOneGetPatientRecordAck, StringComparison.OrdinalIgnoreCase);

    internal static object Build(string type, string sessionId, string source, string timestamp, string requestId, object body)
    {
        if (CarriesTopLevelRequestId(type))
        {
            return new SystmOneGetPatientRecordAckFrame
            {
                Type = type,
                RequestId = requestId,
                SessionId = sessionId,
                Source = source,
                Timestamp = timestamp,
                Body = body
            };
        }
        return new { type, sessionId, source, timestamp, body };
    }

    internal sealed class SystmOneGetPatientRecordAckFrame
    {
        public string Type { get; init; } = "";
        /// <summary>
        /// Never-ignore keeps RequestId in serialized output even when null, overriding any
        /// serializer option that drops null values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public string? RequestId { get; init; }
        public string? SessionId { get; init; }
        public string Source { get; init; } = "";
        public string Timestamp { get; init; } = "";
        public object? Body { get; init; }
    }
}
