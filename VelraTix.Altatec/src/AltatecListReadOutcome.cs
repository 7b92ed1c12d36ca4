/*
 * Ten named outcomes with explicit values 0 through 9, so Record, being zero, is the enum's
 * default value.
 */
namespace VelraTix.Altatec;

public enum AltatecListReadOutcome
{
    Record = 0,
    Refused = 1,
    NotFound = 2,
    WrongPatient = 3,
    Ambiguous = 4,
    Busy = 5,
    Active = 6,
    Unreadable = 7,
    Failed = 8,
    InvalidRequest = 9,
}
