/*
 * Declares the outcomes of buffering a record and of taking a matching record back.
 */
namespace VelraTix.ProactiveAlert;

internal enum SystmOneRecordBufferOutcome
{
    Buffered,
    MissingExactEvents,
    MissingIdentity,
    MissingRequestUid,
    DuplicateRequest
}

internal enum SystmOneRecordTakeOutcome
{
    Matched,
    MissingPatientIdentity,
    NoMatchingRecord,
    Ambiguous
}
