/*
 * Holds one confirmed patient sighting: the banner hash, a display label, the banner kind, when it
 * was confirmed, and the banner's identity fields flattened into separate members. The second
 * constructor spreads a BannerFields into those members, and CreateFields rebuilds one from them.
 */
using VelraTix.ClinicalObserver.Internal.Banner;
using VelraTix.ClinicalObserver.Internal.Windowing;

namespace VelraTix.ClinicalObserver.Internal.State;

internal sealed record PatientObservation(
    string Hash,
    string? DisplayLabel,
    BannerKind BannerKind,
    DateTimeOffset TimestampUtc,
    string? Surname,
    string? Forenames,
    string? Title,
    DateOnly? Dob,
    int? Age,
    string? Sex,
    string? NhsDigits)
{
    public PatientObservation(
        string Hash,
        string? DisplayLabel,
        BannerKind BannerKind,
        DateTimeOffset TimestampUtc,
        BannerFields Fields)
        : this(Hash, DisplayLabel, BannerKind, TimestampUtc,
            Fields.Surname, Fields.Forenames, Fields.Title, Fields.Dob, Fields.Age, Fields.Sex, Fields.NhsDigits)
    {
    }

    public BannerFields CreateFields() => new(Title, Forenames, Surname, Dob, Age, Sex, NhsDigits);
}
