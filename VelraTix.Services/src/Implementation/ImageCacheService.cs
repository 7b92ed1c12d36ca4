using System.IO;
using System.Windows.Media.Imaging;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Downloads listing images and keeps them as Base64 for offline use, re-encoding any image over
/// the size limit as a smaller JPEG.
/// </summary>
public class ImageCacheService : IImageCacheService
{
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<ImageCacheService> _logger;

    public ImageCacheService(IHttpClientFactory httpClientFactory, ILogger<ImageCacheService> logger)
    {
        _httpClientFactory = httpClientFactory;
        _logger = logger;
    }

    public async Task<string?> DownloadAndConvertToBase64Async(string imageUrl, int maxSizeKb = 500)
    {
        if (string.IsNullOrWhiteSpace(imageUrl))
            return null;

        try
        {
            var client = _httpClientFactory.CreateClient();
            using var response = await client.GetAsync(imageUrl);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[ImageCacheService::DownloadAndConvertToBase64Async] {Url} answered {Status}", imageUrl, response.StatusCode);
                return null;
            }

            var bytes = await response.Content.ReadAsByteArrayAsync();
            if (bytes.Length > maxSizeKb * 1024)
            {
                bytes = Compress(bytes, maxSizeKb * 1024);
                if (bytes == null)
                {
                    _logger.LogWarning("[ImageCacheService::DownloadAndConvertToBase64Async] {Url} could not be brought under {Max}KB", imageUrl, maxSizeKb);
                    return null;
                }
            }

            var base64 = Convert.ToBase64String(bytes);
            return IsValidBase64Image(base64) ? base64 : null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[ImageCacheService::DownloadAndConvertToBase64Async] Error downloading {Url}", imageUrl);
            return null;
        }
    }

    public async Task<Dictionary<string, string>> DownloadMultipleImagesAsync(List<string> imageUrls, int maxSizeKb = 500)
    {
        var result = new Dictionary<string, string>();
        foreach (var url in imageUrls.Where(u => !string.IsNullOrWhiteSpace(u)).Distinct())
        {
            var base64 = await DownloadAndConvertToBase64Async(url, maxSizeKb);
            if (base64 != null)
            {
                result[url] = base64;
            }
        }

        return result;
    }

    public byte[] ConvertBase64ToBytes(string base64String)
    {
        // A data URI ("data:image/png;base64,....") carries its payload after the comma.
        var comma = base64String.IndexOf(',');
        var payload = base64String.StartsWith("data:", StringComparison.OrdinalIgnoreCase) && comma >= 0
            ? base64String[(comma + 1)..]
            : base64String;
        return Convert.FromBase64String(payload);
    }

    public bool IsValidBase64Image(string base64String)
    {
        if (string.IsNullOrWhiteSpace(base64String))
            return false;

        byte[] bytes;
        try { bytes = ConvertBase64ToBytes(base64String); }
        catch (FormatException) { return false; }

        static bool StartsWith(byte[] data, params byte[] magic) => data.Length >= magic.Length && data.Take(magic.Length).SequenceEqual(magic);

        return StartsWith(bytes, 0x89, 0x50, 0x4E, 0x47)            // PNG
               || StartsWith(bytes, 0xFF, 0xD8, 0xFF)                // JPEG
               || StartsWith(bytes, 0x47, 0x49, 0x46, 0x38)          // GIF
               || StartsWith(bytes, 0x42, 0x4D)                      // BMP
               || (StartsWith(bytes, 0x52, 0x49, 0x46, 0x46) && bytes.Length > 11
                   && bytes[8] == 0x57 && bytes[9] == 0x45 && bytes[10] == 0x42 && bytes[11] == 0x50); // WEBP
    }

    /// <summary>
    /// Re-encodes as JPEG at falling quality until it fits; null when even the lowest quality is
    /// too big or the image cannot be decoded.
    /// </summary>
    private byte[]? Compress(byte[] image, int maxBytes)
    {
        try
        {
            using var input = new MemoryStream(image);
            var frame = BitmapDecoder.Create(input, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0];
            foreach (var quality in new[] { 85, 70, 55, 40, 25 })
            {
                var encoder = new JpegBitmapEncoder { QualityLevel = quality };
                encoder.Frames.Add(BitmapFrame.Create(frame));
                using var output = new MemoryStream();
                encoder.Save(output);
                if (output.Length <= maxBytes)
                    return output.ToArray();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[ImageCacheService::Compress] Could not re-encode image");
        }

        return null;
    }
}
