namespace VelraTix.Core.Telemetry;

/// <summary>
/// Reasons for start-up, single-instance and clinical-system host events.
/// </summary>
public static class HostEventReasons
{
    /// <summary>
    /// The fallback Normalise returns for any null or unknown value; it is itself a member of All.
    /// </summary>
    public const string Unclassified = "UNCLASSIFIED";

    /// <summary>The start-up pipeline began.</summary>
    public const string StartupBegin = "STARTUP_BEGIN";

    /// <summary>
    /// The start-up pipeline completed.
    /// </summary>
    public const string StartupReady = "STARTUP_READY";

    /// <summary>
    /// The start-up pipeline failed.
    /// </summary>
    public const string StartupFailed = "STARTUP_FAILED";

    /// <summary>
    /// The start failed inside a graphics/display-runtime call.
    /// </summary>
    public const string StartupFailedGraphicsRuntime = "STARTUP_FAILED_GRAPHICS_RUNTIME";

    /// <summary>
    /// The start failed while building the services.
    /// </summary>
    public const string StartupFailedServices = "STARTUP_FAILED_SERVICES";

    /// <summary>
    /// The start failed while creating the main window.
    /// </summary>
    public const string StartupFailedMainWindow = "STARTUP_FAILED_MAIN_WINDOW";

    /// <summary>A running copy held the single-instance Mutex and answered.</summary>
    public const string SingleInstanceHealthyHolder = "SINGLE_INSTANCE_HEALTHY_HOLDER";

    /// <summary>The Mutex holder did not answer.</summary>
    public const string SingleInstanceHolderHung = "SINGLE_INSTANCE_HOLDER_HUNG";

    /// <summary>The new instance took over.</summary>
    public const string SingleInstanceTakeoverOk = "SINGLE_INSTANCE_TAKEOVER_OK";

    /// <summary>The takeover failed.</summary>
    public const string SingleInstanceTakeoverFailed = "SINGLE_INSTANCE_TAKEOVER_FAILED";

    /// <summary>The single-instance check itself raised an exception.</summary>
    public const string SingleInstanceCheckError = "SINGLE_INSTANCE_CHECK_ERROR";

    /// <summary>A stuck instance was killed.</summary>
    public const string StuckInstanceKilled = "STUCK_INSTANCE_KILLED";

    /// <summary>
    /// Crash recovery ran.
    /// </summary>
    public const string CrashRecoveryRan = "CRASH_RECOVERY_RAN";

    /// <summary>
    /// Each of these values must stay unique; the set would silently absorb a duplicate and two
    /// reasons would share one code.
    /// </summary>
    public const string ProcessNotRunningSentinelPresent = "PROCESS_NOT_RUNNING_SENTINEL_PRESENT";

    /// <summary>ALTATEC is not running.</summary>
    public const string AltatecNotRunning = "ALTATEC_NOT_RUNNING";

    /// <summary>
    /// GetUserInRole <c>&lt;Error&gt;</c>.
    /// </summary>
    public const string FrameUserInRoleError = "FRAME_USERINROLE_ERROR";

    public const string NoUserInRoleSentinelPresent = "NO_USERINROLE_SENTINEL_PRESENT";
    public const string NoUserInRole = "NO_USERINROLE";
    public const string AutoLogonAccessDenied = "AUTOLOGON_ACCESS_DENIED";

    /// <summary>
    /// Auto-logon failed.
    /// </summary>
    public const string AutoLogonFailed = "AUTOLOGON_FAILED";

    /// <summary>The device-activation check failed.</summary>
    public const string ActivationCheckFailed = "ACTIVATION_CHECK_FAILED";

    /// <summary>A silent activation attempt failed.</summary>
    public const string SilentActivationFailed = "SILENT_ACTIVATION_FAILED";

    /// <summary>A silent activation attempt succeeded.</summary>
    public const string SilentActivationMinted = "SILENT_ACTIVATION_MINTED";

    /// <summary>Device activation is not required.</summary>
    public const string ActivationNotRequired = "ACTIVATION_NOT_REQUIRED";

    /// <summary>ALTATEC device activation is required.</summary>
    public const string AltatecActivationRequired = "ALTATEC_ACTIVATION_REQUIRED";

    /// <summary>There is no authenticated session.</summary>
    public const string NoAuthenticatedSession = "NO_AUTHENTICATED_SESSION";

    /// <summary>
    /// Values are compared verbatim, so renaming a value changes what consumers receive even when
    /// the constant name stays.
    /// </summary>
    public const string Initialised = "INITIALISED";
    public const string Exception = "EXCEPTION";
    public const string ExceptionFrameUserInRoleSend = "EXCEPTION_FRAME_USERINROLE_SEND";
    public const string ExceptionFrameUserInRoleParse = "EXCEPTION_FRAME_USERINROLE_PARSE";
    public const string ExceptionAutoLogonSend = "EXCEPTION_AUTOLOGON_SEND";
    public const string ExceptionAutoLogonParse = "EXCEPTION_AUTOLOGON_PARSE";
    public const string ExceptionActivationCheckSend = "EXCEPTION_ACTIVATION_CHECK_SEND";
    public const string ExceptionActivationCheckParse = "EXCEPTION_ACTIVATION_CHECK_PARSE";

    // Reply shapes: which format a reply matched, or that it could not be read.
    public const string ActivationCheckUnreadable = "ACTIVATION_CHECK_UNREADABLE";
    public const string ActivationReplyCompressed = "ACTIVATION_REPLY_COMPRESSED";
    public const string ActivationReplyEscaped = "ACTIVATION_REPLY_ESCAPED";
    public const string ActivationReplyCdata = "ACTIVATION_REPLY_CDATA";
    public const string ActivationReplyPlain = "ACTIVATION_REPLY_PLAIN";
    public const string ActivationReplyBom = "ACTIVATION_REPLY_BOM";
    public const string UserInRoleReplyCompressed = "USERINROLE_REPLY_COMPRESSED";
    public const string UserInRoleReplyEscaped = "USERINROLE_REPLY_ESCAPED";
    public const string UserInRoleReplyCdata = "USERINROLE_REPLY_CDATA";
    public const string UserInRoleReplyPlain = "USERINROLE_REPLY_PLAIN";
    public const string UserInRoleReplyBom = "USERINROLE_REPLY_BOM";
    public const string AutoLogonReplyCompressed = "AUTOLOGON_REPLY_COMPRESSED";
    public const string AutoLogonReplyEscaped = "AUTOLOGON_REPLY_ESCAPED";
    public const string AutoLogonReplyCdata = "AUTOLOGON_REPLY_CDATA";
    public const string AutoLogonReplyPlain = "AUTOLOGON_REPLY_PLAIN";
    public const string AutoLogonReplyBom = "AUTOLOGON_REPLY_BOM";

    public const string AltatecInstanceChangeRequiresApproval = "ALTATEC_INSTANCE_CHANGE_REQUIRES_APPROVAL";
    public const string MultipleClinicalSystems = "MULTIPLE_CLINICAL_SYSTEMS";
    public const string ClinicalSystemNotLoggedIn = "CLINICAL_SYSTEM_NOT_LOGGED_IN";
    public const string PatientNotOpen = "PATIENT_NOT_OPEN";

    public const string AltatecProcessStarted = "ALTATEC_PROCESS_STARTED";
    public const string AltatecProcessStopped = "ALTATEC_PROCESS_STOPPED";
    public const string AltatecDispatchSecurityRefused = "ALTATEC_DISPATCH_SECURITY_REFUSED";
    public const string AltatecDispatchFailed = "ALTATEC_DISPATCH_FAILED";
    public const string AltatecDispatchTimeout = "ALTATEC_DISPATCH_TIMEOUT";
    public const string AltatecRetrievalOk = "ALTATEC_RETRIEVAL_OK";
    public const string AltatecBindOk = "ALTATEC_BIND_OK";
    public const string AltatecBindFailed = "ALTATEC_BIND_FAILED";

    /// <summary>
    /// S1 codes mirror the ALTATEC ones where both exist, with extra codes for device id, patient and
    /// polling failures.
    /// </summary>
    public const string S1ProcessStarted = "S1_PROCESS_STARTED";
    public const string S1ProcessStopped = "S1_PROCESS_STOPPED";
    public const string S1DeviceIdUnavailable = "S1_DEVICE_ID_UNAVAILABLE";
    public const string S1LoginDetailsFailed = "S1_LOGIN_DETAILS_FAILED";
    public const string S1PatientDetailsFailed = "S1_PATIENT_DETAILS_FAILED";
    public const string S1PatientMismatch = "S1_PATIENT_MISMATCH";
    public const string S1RequestTimeout = "S1_REQUEST_TIMEOUT";
    public const string S1PollLoopError = "S1_POLL_LOOP_ERROR";
    public const string S1RetrievalOk = "S1_RETRIEVAL_OK";
    public const string S1BindOk = "S1_BIND_OK";
    public const string S1BindRefused = "S1_BIND_REFUSED";
    public const string S1BindUnreachableInstance = "S1_BIND_UNREACHABLE_INSTANCE";

    /// <summary>
    /// Also listed last in All; keep the two in step.
    /// </summary>
    public const string InstancesChanged = "INSTANCES_CHANGED";

    /// <summary>
    /// Whether <paramref name="value"/> is a reason this build knows.
    /// </summary>
    public static bool IsKnown(string? value) => value is not null && All.Contains(value);

    /// <summary>
    /// The value verbatim when known, otherwise <see cref="Unclassified"/>.
    /// </summary>
    public static string Normalise(string? value) => value is not null && All.Contains(value)
        ? value
        : Unclassified;

    /// <summary>
    /// Every reason this build can emit.
    /// </summary>
    public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
    {
        Unclassified,
        StartupBegin,
        StartupReady,
        StartupFailed,
        StartupFailedGraphicsRuntime,
        StartupFailedServices,
        StartupFailedMainWindow,
        SingleInstanceHealthyHolder,
        SingleInstanceHolderHung,
        SingleInstanceTakeoverOk,
        SingleInstanceTakeoverFailed,
        SingleInstanceCheckError,
        StuckInstanceKilled,

        CrashRecoveryRan,

        ProcessNotRunningSentinelPresent,
        AltatecNotRunning,
        FrameUserInRoleError,
        NoUserInRoleSentinelPresent,
        NoUserInRole,
        AutoLogonAccessDenied,
        AutoLogonFailed,
        ActivationCheckFailed,
        SilentActivationFailed,
        SilentActivationMinted,
        ActivationNotRequired,
        AltatecActivationRequired,
        NoAuthenticatedSession,
        Initialised,
        Exception,
        ExceptionFrameUserInRoleSend,
        ExceptionFrameUserInRoleParse,
        ExceptionAutoLogonSend,
        ExceptionAutoLogonParse,
        ExceptionActivationCheckSend,
        ExceptionActivationCheckParse,
        ActivationCheckUnreadable,
        ActivationReplyCompressed,
        ActivationReplyEscaped,
        ActivationReplyCdata,
        ActivationReplyPlain,
        ActivationReplyBom,
        UserInRoleReplyCompressed,
        UserInRoleReplyEscaped,
        UserInRoleReplyCdata,
        UserInRoleReplyPlain,
        UserInRoleReplyBom,
        AutoLogonReplyCompressed,
        AutoLogonReplyEscaped,
        AutoLogonReplyCdata,
        AutoLogonReplyPlain,
        AutoLogonReplyBom,
        AltatecInstanceChangeRequiresApproval,
        MultipleClinicalSystems,
        ClinicalSystemNotLoggedIn,
        PatientNotOpen,
        AltatecProcessStarted,
        AltatecProcessStopped,
        AltatecDispatchSecurityRefused,
        AltatecDispatchFailed,
        AltatecDispatchTimeout,
        AltatecRetrievalOk,
        AltatecBindOk,
        AltatecBindFailed,
        S1ProcessStarted,
        S1ProcessStopped,
        S1DeviceIdUnavailable,
        S1LoginDetailsFailed,
        S1PatientDetailsFailed,
        S1PatientMismatch,
        S1RequestTimeout,
        S1PollLoopError,
        S1RetrievalOk,
        S1BindOk,
        S1BindRefused,
        S1BindUnreachableInstance,
        InstancesChanged,
    };
}
