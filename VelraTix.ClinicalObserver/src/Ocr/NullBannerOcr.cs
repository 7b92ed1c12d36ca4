using System.Drawing;

namespace VelraTix.ClinicalObserver.Internal.Ocr;

/// <summary>
/// Stand-in OCR engine that recognises nothing: RecogniseAsync always returns
/// <see langword="null"/>.
/// </summary>
internal sealed class NullBannerOcr : IBannerOcr
{
    /// <summary>
    /// Yields a completed task without touching the bitmap; disposing the bitmap stays with the
    /// caller.
    /// </summary>
    public Task<string?> RecogniseAsync(Bitmap bitmap, CancellationToken cancellationToken = default)
    {
        return Task.FromResult<string?>(null);
    }
}
