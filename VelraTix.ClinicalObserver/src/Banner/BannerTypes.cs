namespace VelraTix.ClinicalObserver.Internal.Banner;

/// <summary>
/// Fields extracted from a clinical system's patient banner by an
/// <see cref="IBannerParser"/>. <see cref="PatientBannerHashComposer"/> turns
/// them into a patient hash.
/// </summary>
/// <remarks>
/// All fields are nullable because a banner may be absent or only partly
/// readable. Consumers may fall back to <see cref="BannerKind.NameDobSexFallback"/>
/// when NhsDigits is not available.
/// </remarks>
internal sealed record BannerFields(
    string? Surname,
    string? Forenames,
    string? Title,
    DateOnly? Dob,
    int? Age,
    string? Sex,
    string? NhsDigits,
    string? AltatecNumber = null);

/// <summary>
/// The pixel rectangle of the foreground window in which a clinical system's
/// banner sits; the window is cropped to this region before OCR.
/// </summary>
internal sealed record CaptureRegion(
    double WidthPercent,
    int HeightPixels,
    CaptureAnchor Anchor = CaptureAnchor.Top);

/// <summary>
/// Logged-on user and role read from a clinical system's footer banner.
/// </summary>
internal sealed record BannerContext(
    string LoggedOnUser,
    string? UserRole);
