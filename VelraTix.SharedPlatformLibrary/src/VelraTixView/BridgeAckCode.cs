namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The code every bridge ack carries; it is sent by name (<c>code.ToString()</c>).
/// </summary>
internal enum BridgeAckCode
{
    Ok,
    Unknown,
    Timeout,
    HostError,
    ValidationFailed,
    SchemaMismatch,
    NotBound,
    BindRefused,
    RejectedByPolicy,
    ContextTimeout,
    ContextFailed,
    PatientMismatch,
    PatientNotFound,
    PatientScopeRefused,
    PermissionDenied,
    AuthorisationContextInvalid,
    AttachmentRefused,
    Busy,
    UserActive,
    FilebackTimeout,
    SystmOneNotBound,
    AltatecNotBound,
    AltatecUnavailable,
    AltatecDependencyFailed,
    AltatecActivationRequired,
}
