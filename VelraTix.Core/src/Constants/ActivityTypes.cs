/*
 * Display labels for signpost and referral activity kinds. The values are spaced phrases rather
 * than identifiers, so matching must use the exact text.
 */
namespace VelraTix.Core.Constants
{
    public static class ActivityTypes
    {
        public const string SIGNPOST_RISING_RISK = "Rising Risk Signpost";
        public const string SIGNPOST_WhatsApp = "WhatsApp Signpost";
        public const string SIGNPOST_EMAIL = "Signpost";
        public const string REFERRAL = "Referral";
        public const string REFERRAL_RISING_RISK = "Rising Risk Referral";
        public const string REFERRAL_EXTERNAL = "External Referral";
        public const string REFERRAL_PEBBLE = "Pebble";
    }
}
