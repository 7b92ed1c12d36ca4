/*
 * StringEnumConverter makes these member names the JSON values, so renaming a member changes the
 * serialised text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace VelraTix.Core.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum QuickReferralType
    {
        text,
        dropDown,
        multipleCheckBox,
        checkBox,
        radio,
        note
    }
}
