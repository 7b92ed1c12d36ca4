namespace VelraTix.ClinicalObserver.Internal.Banner;

/// <summary>
/// Per-system OCR banner parser contract. One implementation per supported
/// clinical system, selected by the <see cref="ClinicalSystem"/> discriminator.
/// </summary>
/// <remarks>
/// Each parser carries its own capture rectangle and a <see cref="Parse"/>
/// method that returns a <see cref="BannerFields"/> extraction result, so
/// <see cref="PatientBannerHashComposer"/> can hash it.
/// </remarks>
internal interface IBannerParser
{
    /// <summary>
    /// Clinical system this parser dispatches against.
    /// </summary>
    ClinicalSystem System { get; }

    /// <summary>
    /// Crop rectangle of the banner that must be fed to the OCR engine for
    /// this system.
    /// </summary>
    CaptureRegion CaptureRegion { get; }

    /// <summary>
    /// Extract banner fields from the OCR'd text. Returns <c>null</c> when the
    /// banner is absent / unparseable, or when neither an NHS number nor a
    /// surname + DOB pair could be read.
    ///
    /// MUST NOT log <c>ocrText</c> or any extracted field.
    /// </summary>
    BannerFields? Parse(string ocrText);

    /// <summary>
    /// Crop rectangle for the logged-on-user / role footer banner. Nullable
    /// because parsers that don't read a footer return <c>null</c>, which
    /// disables the footer-OCR path for them.
    ///
    /// <see cref="AltatecBannerParser"/> returns a bottom-anchored strip which is
    /// read by <see cref="ParseFooter"/>: the footer's
    /// <c>SURNAME, FORENAMES (Title)</c> as the logged-on user and the
    /// accompanying role string as the user role.
    /// </summary>
    CaptureRegion? FooterRegion => null;

    /// <summary>
    /// Extract the footer's logged-on-user + role from footer OCR text.
    /// Default returns null for parsers that don't implement footer parsing.
    /// </summary>
    /// <returns>The parsed footer context, or <c>null</c> when the footer is
    /// absent / unparseable / this parser doesn't implement footer parsing.
    /// </returns>
    BannerContext? ParseFooter(string ocrText) => null;
}
