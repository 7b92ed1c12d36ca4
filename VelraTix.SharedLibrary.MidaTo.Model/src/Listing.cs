using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTix.SharedLibrary.MidaTo.Models
{
    /// <summary>
    /// Both Newtonsoft and System.Text.Json attributes carry the same snake_case names, so either
    /// serializer maps the web service JSON. Since CanSignPost is always true, exactly one
    /// visibility flag is true: ReferralOnlyVisible when IsJoyChat, otherwise the other two split
    /// on CanRefer.
    /// </summary>
    public class Listing
    {
        [JsonProperty("id")]
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonProperty("organization_name")]
        [JsonPropertyName("organization_name")]
        public string OrganisationName { get; set; } = "";

        /// <summary>
        /// Only "Free" or "Paid" set IsFree or IsPaid; any other value leaves both false.
        /// </summary>
        [JsonProperty("category")]
        [JsonPropertyName("category")]
        public string Category { get; set; }

        [JsonProperty("image")]
        [JsonPropertyName("image")]
        public string ImageUrl { get; set; } = "";

        /// <summary>
        /// Compared case-insensitively against "external", "joychat" and "Instant"; any other
        /// value, or null, makes IsExternal, IsJoyChat and CanRefer false.
        /// </summary>
        [JsonProperty("referral_type")]
        [JsonPropertyName("referral_type")]
        public string ReferralType { get; set; }

        /// <summary>
        /// "Self referrals only", in any case, makes CanRefer false even for Instant or external
        /// types.
        /// </summary>
        [JsonProperty("refer_to")]
        [JsonPropertyName("refer_to")]
        public string ReferTo { get; set; }

        [JsonProperty("service_location")]
        [JsonPropertyName("service_location")]
        public string ServiceLocation
        { get; set; }

        [JsonProperty("categories")]
        [JsonPropertyName("categories")]
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// IsExternal also needs this to be non-empty, but CanRefer does not.
        /// </summary>
        [JsonProperty("referral_link")]
        [JsonPropertyName("referral_link")]
        public string ExternalReferralLink { get; set; }

        /// <summary>
        /// Checks if the service is free based upon the category. Case insensitive
        /// </summary>
        public bool IsFree => string.Equals(Category, "Free", StringComparison.CurrentCultureIgnoreCase);


        /// <summary>
        /// Checks if the service is paid based upon the service category - Case insensitive
        /// </summary>
        public bool IsPaid => string.Equals(Category, "Paid", StringComparison.CurrentCultureIgnoreCase);


        /// <summary>
        /// Checks if the service is only an external referral. One which is not possbile via JoyChat - Case insensitive
        /// </summary>
        public bool IsExternal => (string.Equals(ReferralType, "external", StringComparison.CurrentCultureIgnoreCase) && !string.IsNullOrEmpty(ExternalReferralLink));


        /// <summary>
        /// True if the service has the flags for referrals through JoyChat.
        /// </summary>
        public bool IsJoyChat => string.Equals(ReferralType, "joychat", StringComparison.CurrentCultureIgnoreCase);


        /// <summary>
        /// Referrals are disabled - so this is always false.
        /// </summary>
        public static bool IsReferred => false;

        /// <summary>
        /// Checks if we can refer to the service through JoyChat
        /// </summary>
        public bool CanRefer =>
            (string.Equals(ReferralType, "Instant", StringComparison.CurrentCultureIgnoreCase)
            || string.Equals(ReferralType, "external", StringComparison.CurrentCultureIgnoreCase))
            &&
            (!string.Equals(ReferTo, "Self referrals only", StringComparison.CurrentCultureIgnoreCase));


        /// <summary>
        /// Checks if we can sign post for any service. Initially assuming that any service can have signpost.
        /// </summary>
        public static bool CanSignPost => true;




        /// <summary>
        /// False if it's an external referral or splash referral
        /// </summary>
        public bool SignpostingAndReferralVisible => CanRefer && CanSignPost && !IsJoyChat;

        /// <summary>
        /// showing signposting for service which can only have signpost
        /// </summary>

        public bool SignpostingOnlyVisible => !CanRefer && CanSignPost && !IsJoyChat;

        /// <summary>
        /// False if it's only a signposting service
        /// </summary>
        public bool ReferralOnlyVisible => (CanRefer && !CanSignPost) || IsJoyChat;

        /// <summary>
        /// Gets the first category and the number of additional categories, so "Alchohol + 2" if there are 2 additional categories,for example
        /// </summary>
        public string CategoriesSummary
        {
            get
            {
                // A null or empty list yields an empty string.
                if (Categories == null || Categories.Count == 0)
                {
                    return string.Empty;
                }

                string additionalCategories = string.Empty;
                if (Categories.Count > 1)
                {
                    additionalCategories = $"+ {Categories.Count - 1}";
                }

                // ["Alcohol", "Drugs", "Gambling"] gives "Alcohol + 2"; a single category gives
                // "Alcohol " with a trailing space.
                return Categories[0] + " " + additionalCategories;
            }
        }

        /// <summary>
        /// Returns all categories, seperated by a comma
        /// </summary>
        public string CategoriesList
        {
            get
            {
                // Categories starts as an empty list, which joins to an empty string.
                return Categories == null ? string.Empty : string.Join(", ", Categories);
            }
        }


        /// <summary>
        /// Returns "App" if this service is provided digitally, otherwise "Service"
        /// </summary>
        public string ServiceType
        {
            get
            {
                // Exact, case-sensitive match, unlike the other checks; null gives "Service".
                if (ServiceLocation == "provided_digitally")
                {
                    return "App";

                }
                return "Service";
            }

        }

        public Listing()
        {

        }

    }
}
