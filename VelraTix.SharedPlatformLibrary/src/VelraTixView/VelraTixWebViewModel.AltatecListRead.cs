/*
 * Turns the outcome of a record read into the reply code sent over the bridge, and keeps the
 * bridge method name beside it.
 */
using VelraTix.Altatec;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Maps each record-read outcome to the reply code sent back over the bridge.
/// </summary>
internal static class AltatecListReadAck
{
    /// <summary>
    /// As a const, this value is copied into any referencing assembly when that assembly is
    /// compiled.
    /// </summary>
    internal const string Method = "GetRecordByNhsNumber";

    /// <summary>
    /// NotFound and Ambiguous both become PatientNotFound, so the code alone cannot tell them
    /// apart. Any outcome not listed, such as an undefined enum value, yields Unknown.
    /// </summary>
    internal static BridgeAckCode CodeFor(AltatecListReadOutcome outcome) => outcome switch
    {
        AltatecListReadOutcome.Record => BridgeAckCode.Ok,
        AltatecListReadOutcome.Refused => BridgeAckCode.PermissionDenied,
        AltatecListReadOutcome.NotFound => BridgeAckCode.PatientNotFound,
        AltatecListReadOutcome.Ambiguous => BridgeAckCode.PatientNotFound,
        AltatecListReadOutcome.WrongPatient => BridgeAckCode.PatientMismatch,
        AltatecListReadOutcome.Busy => BridgeAckCode.Busy,
        AltatecListReadOutcome.Active => BridgeAckCode.UserActive,
        AltatecListReadOutcome.InvalidRequest => BridgeAckCode.SchemaMismatch,
        _ => BridgeAckCode.Unknown
    };
}
