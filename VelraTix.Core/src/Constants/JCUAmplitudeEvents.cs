/*
 * Analytics event names prefixed "jcu_", used for window lifecycle, account, search, referral,
 * signpost, login, patient and proactive-alert actions.
 */
namespace VelraTix.Core.Constants
{
    public static class JCUAmplitudeEvents
    {
        /// <summary>
        /// Each window has a matching opened and closed pair, so session length can be measured
        /// between the two.
        /// </summary>
        public const string MainWindowOpened = "jcu_main_window_opened";
        public const string MainWindowClosed = "jcu_main_window_closed";
        public const string ServiceWindowOpened = "jcu_service_window_opened";
        public const string ServiceWindowClosed = "jcu_service_window_closed";

        public const string ChatWindowOpened = "jcu_chat_window_opened";
        public const string ChatWindowClosed = "jcu_chat_window_closed";

        /// <summary>
        /// Only the details window also has a loaded event, which is separate from opened.
        /// </summary>
        public const string DetailsWindowLoaded = "jcu_details_window_loaded";
        public const string DetailsWindowOpened = "jcu_details_window_opened";
        public const string DetailsWindowClosed = "jcu_details_window_closed";

        /// <summary>
        /// The value uses "settings" without the "system_" part of the member name.
        /// </summary>
        public const string SystemSettingsWindowOpened = "jcu_settings_window_opened";
        public const string SystemSettingsWindowClosed = "jcu_settings_window_closed";

        public const string AccountCreated = "jcu_account_created";
        public const string SearchClicked = "jcu_search_clicked";
        /// <summary>
        /// Referral and signpost sends each have a success and a failed event.
        /// </summary>
        public const string ReferralSentSuccess = "jcu_referral_sent_success";
        public const string ReferralSentFailed = "jcu_referral_sent_failed";
        public const string SignpostSentSuccess = "jcu_signpost_sent_success";
        public const string SignpostSentFailed = "jcu_signpost_sent_failed";
        public const string LoginWindowOpened = "jcu_login_window_opened";
        public const string LoginWindowClosed = "jcu_login_window_closed";
        public const string PatientChanged = "jcu_patient_changed";
        public const string ProactiveAlertOptions = "jcu_proactive_alert_options";
        /// <summary>
        /// The value ends in "ignore", not "ignored". Consumers match the string, not the member
        /// name.
        /// </summary>
        public const string ProactiveAlertIgnored = "jcu_proactive_alert_ignore";
        public const string WidgetPlusButtonClicked = "jcu_widget_plus_button_clicked";
    }
}
