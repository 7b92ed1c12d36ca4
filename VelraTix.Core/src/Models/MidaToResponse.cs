using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// Represents a structured API response with typed data.
    /// </summary>
    /// <typeparam name="TAttributes">The type of data stored in the data property.</typeparam>
    public class MidaToData<TAttributes>
    {
        /// <summary>
        /// The generic form carries a typed attributes payload; the non-generic MidaToData below
        /// holds only id and type.
        /// </summary>
        [JsonPropertyName("id")]
        public string ID { get; set; }
        [JsonPropertyName("type")]
        public string Type { get; set; }
        [JsonPropertyName("attributes")]
        public TAttributes Attributes { get; set; }
    }
    /// <summary>
    /// Represents a general API response containing a data object.
    /// </summary>
    public class MidaToResponse
    {
        /// <summary>
        /// Only id and type are read here; any attributes in the body are ignored.
        /// </summary>
        [JsonPropertyName("data")]
        public MidaToData Data { get; set; }
    }

    /// <summary>
    /// Represents JsonApi formatted data with its id and type.
    /// </summary>
    public class MidaToData
    {
        [JsonPropertyName("id")]
        public string ID { get; set; }
        [JsonPropertyName("type")]
        public string Type { get; set; }
    }
}
