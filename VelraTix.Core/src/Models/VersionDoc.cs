/*
 * Describes a version document read with System.Text.Json, whose snake_case keys map to updater
 * and application versions, a required version and full and patch URLs. Any key missing from the
 * JSON leaves its property null despite the null! initialiser.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    public class VersionDoc
    {
        [JsonPropertyName("auto_updater_version")]
        public string AutoUpdaterVersion { get; set; } = null!;

        [JsonPropertyName("auto_updater_url")]
        public string AutoUpdaterUrl { get; set; } = null!;

        [JsonPropertyName("application_version")]
        public string ApplicationVersion { get; set; } = null!;

        [JsonPropertyName("required_version")]
        public string RequiredVersion { get; set; } = null!;

        [JsonPropertyName("full_url")]
        public string FullUrl { get; set; } = null!;

        [JsonPropertyName("patch_url")]
        public string PatchUrl { get; set; } = null!;
    }
}
