using VelraTix.Altatec;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Maps each record-read outcome to the reply code sent back over the bridge.
/// </summary>
internal static class AltatecListReadAck
{
    internal const string Method = "GetRecordByNhsNumber";

    internal static BridgeAckCode CodeFor(AltatecListReadOutcome outcome) => outcome switch
    {
        AltatecListReadOutcome.Succeeded => BridgeAckCode.Ok,
        AltatecListReadOutcome.PermissionDenied => BridgeAckCode.PermissionDenied,
        AltatecListReadOutcome.PatientNotFound => BridgeAckCode.PatientNotFound,
        AltatecListReadOutcome.AmbiguousPatientMatch => BridgeAckCode.PatientNotFound,
        AltatecListReadOutcome.PatientIdentityMismatch => BridgeAckCode.PatientMismatch,
        AltatecListReadOutcome.BusyOrTimedOut => BridgeAckCode.Busy,
        AltatecListReadOutcome.UserActive => BridgeAckCode.UserActive,
        AltatecListReadOutcome.SchemaMismatch => BridgeAckCode.SchemaMismatch,
        _ => BridgeAckCode.Unknown
    };
}
