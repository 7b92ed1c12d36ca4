namespace VelraTix.ClinicalObserver.Internal.Banner;

/// <summary>
/// Which edge of the window a <see cref="CaptureRegion"/> is measured from.
/// </summary>
internal enum CaptureAnchor
{
    Top,
    Bottom
}

/// <summary>
/// Optional parts added to the surname + DOB + sex fallback hash.
/// </summary>
internal sealed record PatientHashOptions(
    bool IncludeForenameInFallback = false,
    bool IncludeTitleInFallback = false,
    bool IncludeAgeInFallback = false);

/// <summary>
/// The composed hash and the identity it was built from; <see cref="None"/> when nothing could be
/// hashed.
/// </summary>
internal sealed record PatientHashResult(string? Hash, BannerKind? Kind)
{
    public static PatientHashResult None { get; } = new(null, null);

    public bool HasHash => Hash is not null;
}
