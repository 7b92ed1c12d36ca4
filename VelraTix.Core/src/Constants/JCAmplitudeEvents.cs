namespace VelraTix.Core.Constants;

/// <summary>
/// Each constant here is the exact event name sent to the usage tracker. Reports group events by
/// this string, not by the member name. Because these are const, the compiler copies each value
/// into every assembly that uses it, so a changed value only reaches the assemblies that are
/// rebuilt. A changed string starts a new, separate event series, while renaming a member changes
/// nothing that is reported. Every value starts with "jc_" and is lower snake case, and new entries
/// keep that form. Nothing checks that values are unique, so two members sharing one string would
/// be counted as a single event. Being const also lets these serve as switch case labels and
/// attribute arguments.
/// </summary>
public static class JCAmplitudeEvents
{
    // Application
    public const string ApplicationLaunched = "jc_application_launched";
    public const string ApplicationClosedByUser = "jc_application_closed_by_user";
    public const string ApplicationRestarted = "jc_application_restarted";
    public const string ApplicationReady = "jc_application_ready"; // Assistive Layer ready to be used

    /// <summary>
    /// The reported value ends in "_dialog_shown", which the member name leaves out. Search the
    /// tracking data by the value.
    /// </summary>
    public const string SessionExpired = "jc_session_expired_dialog_shown"; // session expired 
    /// <summary>
    /// The value uses the singular "instance" and ends in "_dialog_shown". Search the tracking data
    /// by the value, not the member name.
    /// </summary>
    public const string MultipleInstances = "jc_multiple_instance_dialog_shown"; // user try to start the application with multiple instance

    // Error
    public const string ErrorMessageShown = "jc_error_message_shown"; // display an error message in a custom window (not Toastr)
    public const string SocketErrorDetected = "jc_socket_error_detected";// the ALTATEC PCSPlus app lost a connection through the VelraTix Web Socket

    // AutoSwitch
    public const string AutoSwitchTriggeredFromAltatec = "jc_auto_switch_triggered_from_altatec"; // Primary trigger: context visibility events fired from ALTATEC process
    public const string AutoSwitchTriggeredFromS1 = "jc_auto_switch_triggered_from_s1"; // Secondary trigger: Citrix S1 process is in foreground (support for mixed environments where ALTATEC and S1 are both running)
    public const string AutoSwitchBlockedAltatecNotRun = "jc_auto_switch_blocked_altatec_not_run"; // Failed precondition: ALTATEC PCSPlus is not running or its session is not active
    public const string AutoSwitchBlockedS1NotRun = "jc_auto_switch_blocked_s1_not_run"; // Failed precondition: S1 Citrix is not running
    public const string AutoSwitchBlockedCooldown = "jc_auto_switch_blocked_cooldown"; // Failed rate-limit: the auto-switch method already ran within the configured cooldown window, so this request was skipped
    public const string AutoSwitchExecuted = "jc_auto_switch_executed"; // All preconditions and rate-limit checks passed, pane1 (work) search query was forwarded to JCW.

    // Clinical Observer
    public const string ClinicalObserverOcrUnavailable = "jc_clinical_observer_ocr_unavailable"; // OCR Unavaialble

    // Details
    public const string DetailsWindowOpened = "jc_details_window_opened"; // settings window was opened by user
    public const string DetailsWindowClosed = "jc_details_window_closed"; // settings window was closed by user

    // System Settings
    public const string SystemSettingsOpened = "jc_system_settings_opened"; // system settings window was opened by user
    public const string SystemSettingsClosed = "jc_system_settings_closed"; // system settings window was closed by user

    // MainWindow
    public const string MainWindowShown = "jc_main_window_shown"; // user has seen JC widget window either by hotkey or by automatic tracking
    public const string MainWindowHidden = "jc_main_window_hidden"; // user has closed JC widget window either by hotkey or by user

    // Account
    public const string AccountCreated = "jc_account_created"; // new account has been created for the user
    public const string AccountSignedIn = "jc_account_signed_in"; // user has entered valid credentials
    public const string AltatecAuthenticationReset = "jc_altatec_authentication_reset"; // user has manually reset altatec authentication (went back to modal to select their user)

    // Proactive Alert
    public const string ProactiveAlertShown = "jc_proactive_alert_shown"; // when an alert has been display
    public const string ProactiveAlertViewOptions = "jc_proactive_alert_view_options"; // user has clicked on the view options button
    public const string ProactiveAlertIgnored = "jc_proactive_alert_ignored"; // user has closed the alert by clicking on the x button
    public const string ProactiveAlertSentToTriage = "jc_proactive_alert_sent_to_triage"; // Suggested service has been sent to triage
    public const string FrozenPatientNotificationShown = "jc_frozen_patient_notification_shown"; // patient is in read only mode and an alert has been triggered

    // Proactive Alert Specific
    public const string ProactiveAlertSignpost = "jc_proactive_alert_shown_signpost";
    /// <summary>
    /// Both values begin with the whole value of ProactiveAlertShown. A prefix match on
    /// "jc_proactive_alert_shown" therefore also counts these two, and only an exact match keeps
    /// the three apart.
    /// </summary>
    public const string ProactiveAlertReferral = "jc_proactive_alert_shown_referral";

    // Proactive Alert Skipping
    public const string ProactiveAlertSkippedDailyLimit = "jc_proactive_alert_skipped_daily_limit"; // Proactive Alert not triggered as the user has reached daily limit
    /// <summary>
    /// This sits under the skipping heading but has no "skipped" in its value, so a filter on
    /// "jc_proactive_alert_skipped_" leaves it out.
    /// </summary>
    public const string ProactiveAlertAnalysisStarted = "jc_proactive_alert_analysis_started"; // Patient clinical history fetch initiated

    /// <summary>
    /// All thirteen ingress events share the prefix "jc_proactive_alert_altatec_jcw_ingress_", so one
    /// prefix filter gathers the whole block. A new ingress outcome keeps that prefix to be counted
    /// with them.
    /// </summary>
    public const string ProactiveAlertAltatecJcwIngressReserved = "jc_proactive_alert_altatec_jcw_ingress_reserved"; // Authoritative clinical ingress reserved one analysis slot
    public const string ProactiveAlertAltatecJcwIngressDuplicateSuppressed = "jc_proactive_alert_altatec_jcw_ingress_duplicate_suppressed"; // Repeated ingress replay was suppressed by active state or active dedupe
    public const string ProactiveAlertAltatecJcwIngressMissingIdentity = "jc_proactive_alert_altatec_jcw_ingress_missing_identity"; // Ingress was rejected or dropped because patient or key identity was missing
    public const string ProactiveAlertAltatecJcwIngressMissingContext = "jc_proactive_alert_altatec_jcw_ingress_missing_context"; // Ingress was rejected because no coherent candidate context could be established
    public const string ProactiveAlertAltatecJcwIngressLiveGateBlocked = "jc_proactive_alert_altatec_jcw_ingress_live_gate_blocked"; // Ingress remained compatibility-only because active emission was not authorized
    public const string ProactiveAlertAltatecJcwIngressShadowEvaluated = "jc_proactive_alert_altatec_jcw_ingress_shadow_evaluated"; // Reserved ingress was evaluated in shadow mode without downstream activation
    public const string ProactiveAlertAltatecJcwIngressActiveAuthorized = "jc_proactive_alert_altatec_jcw_ingress_active_authorized"; // Reserved ingress fully reconciled context, identity, and freshness for active handoff
    public const string ProactiveAlertAltatecJcwIngressContextChanged = "jc_proactive_alert_altatec_jcw_ingress_context_changed"; // Pre-activation re-check observed a changed context
    public const string ProactiveAlertAltatecJcwIngressIdentityChanged = "jc_proactive_alert_altatec_jcw_ingress_identity_changed"; // Pre-activation re-check observed changed patient or key identity
    public const string ProactiveAlertAltatecJcwIngressSuperseded = "jc_proactive_alert_altatec_jcw_ingress_superseded"; // A newer patient-changed event replaced this candidate before completion
    public const string ProactiveAlertAltatecJcwIngressCompletedShown = "jc_proactive_alert_altatec_jcw_ingress_completed_shown"; // Pipeline completed and an alert was presented
    public const string ProactiveAlertAltatecJcwIngressCompletedNoShow = "jc_proactive_alert_altatec_jcw_ingress_completed_no_show"; // Pipeline completed but no alert was shown
    public const string ProactiveAlertAltatecJcwIngressFailed = "jc_proactive_alert_altatec_jcw_ingress_failed"; // Pipeline failed downstream of an authorized ingress candidate

    // Proactive Alert Personalized Reasons
    public const string ProactiveAlertSkippedNoClinicalEvents = "jc_proactive_alert_skipped_no_clinical_events"; // No SNOMED codes were found in the patient's clinical history
    public const string ProactiveAlertSkippedNoMobileOrConsent = "jc_proactive_alert_skipped_no_mobile_or_consent"; // Patient has no mobile number, so nudge reminders cannot be sent
    /// <summary>
    /// Unlike the two events above it, this value has no "skipped" part, so a match on
    /// "jc_proactive_alert_skipped_" leaves it out.
    /// </summary>
    public const string ProactiveAlertNotEligible = "jc_proactive_alert_not_eligible"; // No SNOMED engagement or NSO response-rate signal after clinical-history lookup 

    // Proactive Alert Frailty
    public const string ProactiveAlertRisingRiskCheckStarted = "jc_proactive_alert_rising_risk_check_started"; // Frailty API call has been invoked (CareActions endpoint)
    public const string ProactiveAlertNotRisingRisk = "jc_proactive_alert_not_rising_risk"; // The frailty API call returned valid data but the patient's most recent Rising Risk score is NOT 1
    public const string ProactiveAlertRisingRiskResponseNull = "jc_proactive_alert_rising_risk_response_null"; // The frailty API call errored (exception, or no API key prior to upgrade to  )
    
    // JC widget Proactive Alert entered UI View
    public const string ProactiveAlertNoServicesPresent = "jc_proactive_alert_contains_no_services"; // no relevant services are detected
    public const string ProactiveAlertPatientHasNoMobileNumber = "jc_proactive_alert_patient_has_no_mobile_number"; // patient has no mobile number recorded
    public const string ProactiveAlertClinicalViewOpened = "jc_proactive_alert_clinical_view_opened"; // when user clicks 'view' in the proactive alert

    // Proactive Alert Frailty in UI View
    public const string ProactiveAlertRisingRiskQuickFillRequested = "jc_proactive_alert_rising_risk_quick_fill_requested"; // QuickFill service called
    public const string ProactiveAlertRisingRiskQuickFillCompleted = "jc_proactive_alert_rising_risk_quick_fill_completed"; // QuickFill Service completed successfully
    public const string ProactiveAlertRisingRiskQuickFillFailed = "jc_proactive_alert_rising_risk_quick_fill_failed"; // QuickFill Service failed
    public const string ProactiveAlertRisingRiskReferralSubmitted = "jc_proactive_alert_rising_risk_referral_submitted"; // Clinician submitted Frailty Referral
    public const string ProactiveAlertRisingRiskReferralFailed = "jc_proactive_alert_rising_risk_referral_failed"; // Clinician submitted Frailty Referral but failed
    public const string ProactiveAlertRisingRiskSignpostSubmitted = "jc_proactive_alert_rising_risk_signpost_submitted"; // Clinician submitted Frailty Signpost
    public const string ProactiveAlertRisingRiskSignpostCompleted = "jc_proactive_alert_rising_risk_signpost_completed"; // Clinician submitted Frailty Signpost and completed (Mobile SDK Message Event idx=1)
    public const string ProactiveAlertRisingRiskSignpostFailed = "jc_proactive_alert_rising_risk_signpost_failed"; // Clinician submitted Frailty Signpost and failed (Mobile SDK Message Event idx=2)

    public const string ProactiveAlertInteractionSummary = "jc_proactive_alert_interaction_summary"; // summary of the proactive alert interactions

    // Proactive Alert Common
    public const string ProactiveAlertWebClosed = "jc_proactive_alert_web_closed"; // WebView2 was closed as no services were available
    public const string ProactiveAlertWebNoAction = "jc_proactive_alert_web_no_action"; // Proactive Alert complete without any service being submitted

    public const string ProactiveAlertDailyLimitRecorded = "jc_proactive_alert_daily_limit_recorded"; // Proactive Alert Daily Limit has been recorded

    public const string ProactiveCareLoadEvent = "jc_proactive_care_load_event";
    public const string ProactiveCareTelemetryHealth = "jc_proactive_care_telemetry_health";

    // Patient
    public const string PatientChanged = "jc_patient_changed"; // Patient changed

    // Referral Service (Internal)
    public const string ReferralOpened = "jc_referral_opened"; // [referral] Referral service has been opened
    /// <summary>
    /// The value says "navigate_back" where the member says Back. The same holds for SignpostBack,
    /// JoyChatBack, ActivityBack, ActivityDetailsBack and HealthCheckActivityDetailsBack.
    /// </summary>
    public const string ReferralBack = "jc_referral_navigate_back"; // [referral] Referral service navigated back
    public const string ReferralRetry = "jc_referral_retry"; // [referral] Clinician want to retry the existing referral
    public const string ReferralSent = "jc_referral_sent"; // [referral] Referral service has been sent to the server
    public const string ReferralFailed = "jc_referral_failed"; // [referral] Referral service received an error during API request
    public const string ReferralFilebackSuccessful = "jc_referral_fileback_successful"; //[referral] Referral confirmed as successfully filed back 
    public const string ReferralFilebackFailed = "jc_referral_fileback_failed"; //[referral] Referral confirmed as failure/no filed back 
    public const string ReferralQuickFilled = "jc_referral_quick_filled"; // [referral] Service responded successfully with helpglossary_template_references or autofilled_answers (or both)
    public const string ReferralQuickFilledNoQuestions = "jc_referral_quick_filled_no_questions"; // [referral] Service responded successfully, but with neither helpglossary_template_references nor autofilled_answers
    public const string ReferralQuickFilledEmptyResults = "jc_referral_quick_filled_empty_results"; // [referral] Service responded 200 with empty helpglossary_template_references AND empty autofilled_answers
    public const string ReferralQuickFilledException = "jc_referral_quick_filled_exception"; // [referral] The call to quick fill service has returned an exception

    // External Referral Service (External)
    public const string ExternalReferralOpened = "jc_external_referral_opened"; // [external referral] External Referral service has been opened
    public const string ExternalReferralSent = "jc_external_referral_sent"; // [external referral] External Referral service has been sent to the server
    public const string ExternalReferralFailed = "jc_external_referral_failed"; // [external referral] External Referral service received an error during API request
    /// <summary>
    /// The member names here and on ExternalFilebackFailed drop "Referral", but both values keep
    /// "jc_external_referral_". A prefix match on that string still finds them with the rest of the
    /// external referral events.
    /// </summary>
    public const string ExternalFilebackSuccessful = "jc_external_referral_fileback_successful"; //[external referral] External Referral confirmed as successfully filed back 
    public const string ExternalFilebackFailed = "jc_external_referral_fileback_failed"; //[external referral] External Referral confirmed as failure/no filed back 
    public const string ExternalReferralQuickFilled = "jc_external_referral_quick_filled"; // [external-referral] Service responded successfully with helpglossary_template_references or autofilled_answers (or both)
    public const string ExternalReferralQuickFilledNoQuestions = "jc_external_referral_quick_filled_no_questions"; // [external-referral] Service responded successfully, but with neither helpglossary_template_references nor autofilled_answers
    public const string ExternalReferralQuickFilledEmptyResults = "jc_external_referral_quick_filled_empty_results"; // [external-referral] Service responded 200 with empty helpglossary_template_references AND empty autofilled_answers
    public const string ExternalReferralQuickFilledFailed = "jc_external_referral_quick_filled_failed";
    public const string ExternalReferralQuickFilledException = "jc_external_referral_quick_filled_exception"; // [external-referral] The call to quick fill service has returned an exception
    public const string ExternalReferralEmptyQuestions = "jc_external_referral_empty_questions"; // [external-referral] Empty questions is received. It is either a system exception in webportal or slow on python function

    // Signpost Service (Internal)
    public const string SignpostOpened = "jc_signpost_opened"; // [signpost] Signpost service has been opened
    public const string SignpostBack = "jc_signpost_navigate_back"; // [signpost] Signpost service navigated back
    public const string SignpostRetry = "jc_signpost_retry"; // [signpost] Clinician want to retry the existing signpost
    public const string SignpostSent = "jc_signpost_sent"; // [signpost] Signpost service has been sent to the server
    public const string SignpostFailed = "jc_signpost_failed"; // [signpost] Signpost service received an error during API request
    public const string SignpostFilebackSuccessful = "jc_signpost_fileback_successful"; //[signpost] Signpost confirmed as successfully filed back 
    public const string SignpostFilebackFailed = "jc_signpost_fileback_failed"; //[signpost] Signpost confirmed as failure/no filed back 

    // JoyChat
    public const string JoyChatOpened = "jc_joychat_opened"; // [joychat] joychat service has been opened
    public const string JoyChatBack = "jc_joychat_navigate_back"; // [joychat] joychat service navigated back
    public const string JoyChatRetry = "jc_joychat_retry"; // [joychat] Clinician want to retry joychat message
    public const string JoyChatSent = "jc_joychat_sent"; // [joychat] joychat service has been sent to the amq and suceeded
    public const string JoyChatFailed = "jc_joychat_failed"; // [joychat] joychat service has been sent to the amq and failed
    public const string JoyChatActivityDetialsOpened = "jc_joychat_activity_details_opened"; // [joychat] [DIALOG] ActivityDetails DIALOG has been opened

    // Health Check
    public const string HealthCheckOpened = "jc_health_check_opened"; // [health-check] health-check service has been opened
    public const string HealthCheckClosed = "jc_health_check_closed"; // [health-check] health-check service has been closed (pressed back while in the clinical-codes page)
    public const string HealthCheckStart = "jc_health_check_start"; // [health-check] health-check has been started (pressed start health-check)
    public const string HealthCheckContinued = "jc_health_check_continued"; // [health-check] health-check has been continued (press skip button)
    public const string HealthCheckCompleteSuccess = "jc_health_check_complete_success"; // [health-check] health-check API call has been successful
    public const string HealthCheckCompleteFailed = "jc_health_check_complete_failed"; // [health-check] health-check API call has failed
    public const string HealthCheckCompleteException = "jc_health_check_complete_exception"; // [health-check] health-check API call has exception
    public const string HealthCheckFilebackSuccess = "jc_health_check_fileback_success"; // [health-check] health-check fileback has been received
    public const string HealthCheckFilebackFailed = "jc_health_check_fileback_failed"; // [health-check] health-check fileback has not been receveid (either failure or no fileback within 5 minutes)
    public const string HealthCheckSaveAsDraftSuccess = "jc_health_check_save_as_draft_success"; // clinician has successfully save the health-check messages as a draft
    public const string HealthCheckSaveAsDraftFailed = "jc_health_check_save_as_draft_failed"; // attempt to save the health-check messages as a draft was not successful
    public const string HealthCheckSaveAsDraftException = "jc_health_check_save_as_draft_exception"; // clinician has encountered an exception while saving the health-check messages as a draft
    public const string HealthCheckActivityDetailsOpened = "jc_health_check_activity_details_opened"; // [health-check] [dialog] Activity Details Dialog has been opened
    public const string HealthCheckActivityDetailsBack = "jc_health_check_activity_details_navigate_back"; // [health-check] [dialog] Activity Details Dialog has been navigated back/closed

    // whatsapp signpost
    public const string WhatsAppSignpostActivitiesOpened = "jc_whatsapp_activities_opened"; // clinician has opened the whatsapp activities page

    // Activity (used in JoyChat and HealthCheck as a single flow)
    // These events refer to the UI element -> Top Buttons -> activities
    public const string ActivityOpened = "jc_activity_opened";
    /// <summary>
    /// These activity values are shared by the JoyChat and health-check flows, so the event name
    /// alone does not tell which flow sent it.
    /// </summary>
    public const string ActivityBack = "jc_activity_navigate_back";
    /// <summary>
    /// This is a separate string from "jc_health_check_activity_details_opened" and
    /// "jc_joychat_activity_details_opened". A total of all activity details dialogs has to add the
    /// three.
    /// </summary>
    public const string ActivityDetailsOpened = "jc_activity_details_opened"; // [activity] activity details has been opened
    public const string ActivityDetailsBack = "jc_activity_details_navigate_back"; // [activity] activity details has been closed

    // Apps
    public const string AppsOpened = "jc_apps_opened"; // apps page opened
    /// <summary>
    /// The value uses the singular "app", while AppsOpened uses "apps", so a prefix match on
    /// "jc_apps_" misses this one.
    /// </summary>
    public const string AppDetailsOpened = "jc_app_details_opened"; // apps details/s2 popup opened

    // Insights
    public const string InsightsOpened = "jc_insights_opened"; // insights page opened

    // Listings
    public const string ListingsOpened = "jc_listings_opened"; // listings page open
    public const string ServiceDetailsOpened = "jc_service_details_opened"; // service details popup / s2 window opened

    // Intercom
    public const string IntercomOpened = "jc_intercom_opened";

    // Input - Log a fault
    public const string LogAFaultSuccess = "jc_log_a_fault_success";
    public const string LogAFaultFail = "jc_log_a_fault_fail";

    // Settings Team Assist
    public const string SettingsTeamAssistOn = "jc_settings_team_assist_toggle_on";
    public const string SettingsTeamAssistOff = "jc_settings_team_assist_toggle_off";

    // Settings Referral Template
    public const string SettingsReferralTemplateAdd = "jc_settings_referral_template_add";
    public const string SettingsReferralTemplateEdit = "jc_settings_referral_template_edit";
    public const string SettingsReferralTemplateChangeDefault = "jc_settings_referral_template_change_default";
    public const string SettingsReferralTemplateDelete = "jc_settings_referral_template_delete";

    // Settings General
    public const string SettingsVerbosityConcise = "jc_settings_verbosity_concise";
    public const string SettingsVerbosityStandard = "jc_settings_verbosity_standard";
    public const string SettingsVerbosityDetailed = "jc_settings_verbosity_detailed";

    // Search
    public const string SearchClicked = "jc_search_clicked"; // bridge search UI clicked
    public const string SearchCleared = "jc_search_cleared"; // bridge search cleared

    // Filters
    public const string SearchFiltersOpened = "jc_search_filters_opened"; // filters page opened
    /// <summary>
    /// The cancel and postcode events use the prefix "jc_filters_", while the page opening above
    /// uses "jc_search_filters_opened". A match on "jc_filters_" misses the opening event.
    /// </summary>
    public const string FiltersCancelled = "jc_filters_cancelled"; // filter page back button clicked
    public const string FiltersEditPostcodeClicked = "jc_filters_edit_postcode_clicked"; // filter page edit postcode is clicked, dialog window show up
    public const string FiltersEditPostcodeCancelled = "jc_filters_edit_postcode_cancelled"; // filter page edit postcode  is clicked, dialog window show up, however, cancelled
    public const string FiltersEditPostcodeSaved = "jc_filters_edit_postcode_saved"; // filter page edit postcode is clicked, dialog window show up, successfully postcode saved
    public const string FiltersEditPostcodeNotFound = "jc_filters_edit_postcode_not_found"; // filter page edit postcode is clicked, dialog window show up, enetered a postcode not found and return with invalid

    // Listing Tabs
    public const string ListingsMarketplaceServiceClicked = "jc_marketplace_services_clicked";
    /// <summary>
    /// The two tab values have no "listings" part, so a match on "jc_listings_" finds only
    /// ListingsOpened.
    /// </summary>
    public const string ListingsSavedServicesClicked = "jc_saved_services_clicked";


    // Info:
    // The following events were used to understand the behaviour and verify some of the features during the pilot period.
    // These events were never reported to the providers.
    // In the context of providers' want to know how their colleagues interact with JC.

    // Widget - reset won't move
    public const string WidgetPositionResetSuccess = "jc_widget_position_reset_success"; //  widget stuck issue has been resolved
    public const string WidgetPositionResetFailed = "jc_widget_position_reset_failed"; //  widget stuck issue has been reset but no visible position sent

    // Notes
    public const string NotesOpened = "jc_notes_opened"; // Interaction - Notes
    public const string NotesClosed = "jc_notes_closed";
    public const string NotesWelcomePageOpened = "jc_notes_welcome_page_opened";
    public const string NotesWelcomePageClosed = "jc_notes_welcome_page_closed";
    public const string NotesMicrophoneChanged = "jc_notes_microphone_changed"; // microphone changed after the first page
    public const string NotesRecordingStarted = "jc_notes_recording_started";
    public const string NotesRecordingStopped = "jc_notes_recording_stopped";
    public const string NotesRecordingPaused = "jc_notes_recording_paused";
    public const string NotesRecordingResumed = "jc_notes_recording_resumed";
    public const string NotesRecordingDone = "jc_notes_recording_done";
    public const string NotesRecordingDiscarded = "jc_notes_recording_discarded";
    public const string NotesEmptyTranscription = "jc_notes_empty_transcription"; // transcription has come back as empty
    public const string NotesOverrideTranscription = "jc_notes_override_transcription"; // when clinician went back and overrided the existing transcription via record button
    public const string NotesPotentialIncompleteTranscription = "jc_notes_potential_incomplete_transcription"; // internal event in the front-end, only to catch legacy issue of the webclient  which may provided a incomplete transcription 
    public const string NotesIncompleteTranscription = "jc_notes_incomplete_transcription"; // confirmed incomplete transcription 
    public const string NotesCompleteTranscription = "jc_notes_complete_transcription";
    public const string NotesSuccessfulTranscription = "jc_notes_successful_transcription"; // when the transcription successfully returned ---> "status": "TRANSCRIPTION_ADDED"
    public const string NotesShortTranscription = "jc_notes_short_transcription"; // transcription has come back as too short
    public const string NotesCreateSummarySucceeded = "jc_notes_create_summary_succeeded";
    public const string NotesCreateSummaryFailed = "jc_notes_create_summary_failed";
    public const string NotesCreateSummaryTimedOut = "jc_notes_create_summary_timed_out";
    public const string NotesCreateSummaryException = "jc_notes_create_summary_exception";
    public const string NotesSummaryRegenerateSucceeded = "jc_notes_summary_regenerate_succeeded";
    public const string NotesSummaryRegenerateFailed = "jc_notes_summary_regenerate_failed";
    public const string NotesSummaryRegenerateTimedOut = "jc_notes_summary_regenerate_timed_out";
    public const string NotesSummaryRegenerateException = "jc_notes_summary_regenerate_exception";
    public const string NotesLetterRegenerateSucceeded = "jc_notes_letter_regenerate_succeeded";
    public const string NotesLetterRegenerateFailed = "jc_notes_letter_regenerate_failed";
    public const string NotesLetterRegenerateTimedOut = "jc_notes_letter_regenerate_timed_out";
    public const string NotesLetterRegenerateException = "jc_notes_letter_regenerate_exception";
    public const string NotesSummaryViewTranscript = "jc_notes_summary_view_transcript"; // User has viewed the transcription summary
    public const string NotesSummaryViewReferralLetter = "jc_notes_summary_view_referral_letter"; // User has viewed the referral letter
    public const string NotesSummaryCopyReferralLetter = "jc_notes_summary_copy_referral_letter"; // User has clicked to copy the  referral letter
    public const string NotesAddSnomedCode = "jc_notes_add_snomed_code"; // User has clicked to add a SNOMED code
    public const string NotesBackToSummary = "jc_notes_back_to_summary"; // User has clicked on the back to summary button 
    public const string NotesFilebackSuccessful = "jc_notes_fileback_successful";
    public const string NotesFilebackFailed = "jc_notes_fileback_failed";

    // Application Unhandled Exception
    public const string ApplicationFirstChanceException = "jc_application_first_chance_exception";
    public const string ApplicationUnobservedTaskException = "jc_application_unobserved_task_exception";
    public const string ApplicationDispatcherUnhandledException = "jc_application_dispatcher_unhandled_exception";
    public const string ApplicationCurrentDomainUnhandledException = "jc_application_current_domain_unhandled_exception";

    // Application Shutdown Successful
    public const string ApplicationShutDownSuccessful = "jc_application_shut_down_success";
    /// <summary>
    /// The success value above reads "shut_down_success", not "successful" as in its member name.
    /// Query it together with this error value, which shares the "jc_application_shut_down_"
    /// prefix.
    /// </summary>
    public const string ApplicationShutDownError = "jc_application_shut_down_error";

    // AutoUpdate
    public const string ApplicationUpdateAutoUpdaterSuccess = "jc_application_update_autoupdater_success"; // [UpdateChecker] AutoUpdater [SUCCESS] executes and closes velratix
    public const string ApplicationUpdateAutoUpdaterFailed = "jc_application_update_autoupdater_failed"; // [UpdateChecker] AutoUpdater [FAILED] to start executable and to close velratix
    public const string ApplicationUpdateVelraTixSuccess = "jc_application_update_velratix_success"; // [UpdateChecker] VelraTix was updated and restarted
    public const string ApplicationUpdateVelraTixFailed = "jc_application_update_velratix_failed"; // [UpdateChecker] Failed to update VelraTix or restart

    // EHR Batch
    public const string EhrBatchUploadFailed = "jc_ehr_batch_upload_failed";
    public const string EhrBatchRequestPatientFound = "jc_ehr_batch_request_patient_found";
    public const string EhrBatchHit = "jc_ehr_batch_hit";
}
