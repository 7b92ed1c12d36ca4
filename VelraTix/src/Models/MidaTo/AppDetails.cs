/*
 * Data shape that Newtonsoft.Json fills from a details response, each snake_case key mapped onto a
 * property; the details view model copies these values into its display properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VelraTix.Models.MidaTo
{
    public class AppDetails
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("organization_name")]
        public string OrganizationName { get; set; }

        [JsonProperty("image")]
        public string Image { get; set; }

        [JsonProperty("app_icon")]
        public string AppIcon { get; set; }

        /// <summary>
        /// Stays null when the key is absent; the view model treats null as an empty list.
        /// </summary>
        [JsonProperty("condition_areas")]
        public List<string> ConditionAreas { get; set; }

        [JsonProperty("os_support")]
        public string OsSupport { get; set; }

        /// <summary>
        /// The view model passes this text through unparsed.
        /// </summary>
        [JsonProperty("downloads")]
        public string Downloads { get; set; }

        [JsonProperty("qualifying_age")]
        public string QualifyingAge { get; set; }

        [JsonProperty("payment_model")]
        public string PaymentModel { get; set; }
    }
}
