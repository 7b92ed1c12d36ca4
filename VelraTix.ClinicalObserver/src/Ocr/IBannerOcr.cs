using System.Drawing;

namespace VelraTix.ClinicalObserver.Internal.Ocr;

/// <summary>
/// Reads the text of a captured banner; null when nothing could be recognised.
/// </summary>
internal interface IBannerOcr
{
    Task<string?> RecogniseAsync(Bitmap bitmap, CancellationToken cancellationToken = default);
}
