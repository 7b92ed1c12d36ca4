/*
 * Flat patient record in which every field, Age included, may be null, and dates travel as
 * unparsed strings.
 */
namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal record PatientSnapshotDto(
    string? Hash,
    string? DisplayLabel,
    string? BannerKind,
    string? Forenames,
    string? Surname,
    string? Title,
    string? DateOfBirth,
    int? Age,
    string? Sex,
    string? NhsNumber,
    string? ConfirmedAt);
