namespace VelraTix.Services.Interfaces;

/// <summary>
/// Service for downloading and caching images from remote URLs.
/// Converts images to Base64 format for SystmOne compatibility.
/// </summary>
public interface IImageCacheService
{
    /// <summary>
    /// Downloads an image from a URL and converts it to Base64.
    /// Applies compression if image exceeds SystmOne's 500KB limit.
    /// </summary>
    /// <param name="imageUrl">The URL of the image to download.</param>
    /// <param name="maxSizeKb">Maximum size in KB (default 500KB for SystmOne).</param>
    /// <returns>Base64 encoded image string, or null if download/conversion fails.</returns>
    Task<string?> DownloadAndConvertToBase64Async(string imageUrl, int maxSizeKb = 500);

    /// <summary>
    /// Downloads multiple images from URLs and converts them to Base64.
    /// </summary>
    /// <param name="imageUrls">List of image URLs to download.</param>
    /// <param name="maxSizeKb">Maximum size in KB for each image.</param>
    /// <returns>Dictionary mapping original URL to Base64 string. Missing images are excluded.</returns>
    Task<Dictionary<string, string>> DownloadMultipleImagesAsync(List<string> imageUrls, int maxSizeKb = 500);

    /// <summary>
    /// Converts a Base64 image string to byte array.
    /// </summary>
    /// <param name="base64String">The Base64 string to convert.</param>
    /// <returns>Byte array of the image.</returns>
    byte[] ConvertBase64ToBytes(string base64String);

    /// <summary>
    /// Validates if a string is a valid Base64 image.
    /// </summary>
    /// <param name="base64String">The Base64 string to validate.</param>
    /// <returns>True if valid Base64 and contains image data.</returns>
    bool IsValidBase64Image(string base64String);
}
