using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// The signed-in clinician as the MidaTo API describes them.
    /// </summary>
    public class User
    {
        [JsonProperty("identifier")]
        public string Identifier { get; set; } = string.Empty;

        [JsonProperty("email")]
        public string Email { get; set; } = string.Empty;

        [JsonProperty("title")]
        public string Title { get; set; } = string.Empty;

        [JsonProperty("first_name")]
        public string FirstName { get; set; } = string.Empty;

        [JsonProperty("last_name")]
        public string LastName { get; set; } = string.Empty;

        [JsonProperty("job_role")]
        public string JobRole { get; set; } = string.Empty;

        [JsonProperty("generated_email")]
        public bool GeneratedEmail { get; set; }

        [JsonIgnore]
        public string FullName => $"{FirstName} {LastName}".Trim();
    }
}
