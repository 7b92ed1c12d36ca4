using System.Xml;

namespace VelraTix.SystmOne.Models;

/// <summary>
/// Represents an S1 response
/// </summary>
public record S1Response
{
    /// <summary>
    /// Gets or sets the request UID this response corresponds to
    /// </summary>
    public required string RequestUID { get; init; }

    /// <summary>
    /// Gets or sets the XML response document
    /// </summary>
    public required XmlDocument Document { get; init; }

    /// <summary>
    /// Gets or sets the error message if the request failed
    /// </summary>
    public string? ErrorMessage { get; init; }

    /// <summary>
    /// Gets whether the response indicates success
    /// </summary>
    public bool IsSuccess => string.IsNullOrEmpty(ErrorMessage);

    /// <summary>
    /// LoadXml throws XmlException on malformed input. The first RequestUID anywhere in the
    /// document is used, or "unknown" if there is none.
    /// </summary>
    public static S1Response FromXml(string xml)
    {
        xml = xml.Trim();

        var doc = new XmlDocument();
        doc.LoadXml(xml);

        var requestUid = doc.SelectSingleNode("//RequestUID")?.InnerText ?? "unknown";
        // An absent or empty ErrorMessage counts as success.
        var errorMessage = doc.SelectSingleNode("//ErrorMessage")?.InnerText;

        return new S1Response
        {
            RequestUID = requestUid,
            Document = doc,
            ErrorMessage = errorMessage
        };
    }

    /// <summary>
    /// Gets a value from the response XML
    /// </summary>
    /// <typeparam name="T">The type to cast to</typeparam>
    /// <param name="xpath">The XPath expression</param>
    /// <returns>The value</returns>
    public T? GetValue<T>(string xpath)
    {
        var node = Document.SelectSingleNode(xpath);
        if (node == null)
            return default;

        var rawValue = node.InnerText;
        var targetType = typeof(T);
        var underlyingType = Nullable.GetUnderlyingType(targetType);

        // Empty text on a nullable target yields null, e.g. int? on "" gives null while int gives
        // 0.
        if (underlyingType is not null)
        {
            if (string.IsNullOrEmpty(rawValue))
                return default;

            targetType = underlyingType;
        }

        if (targetType == typeof(DateTime))
        {
            if (!DateTime.TryParse(rawValue, out var parsedDateTime))
                return default;

            return (T)(object)parsedDateTime;
        }

        if (targetType == typeof(bool))
        {
            // Only "true" and "false" in any letter case parse; "1" yields false.
            if (!bool.TryParse(rawValue, out var parsedBool))
                return default;

            return (T)(object)parsedBool;
        }

        // Other types convert with the current culture; any conversion failure returns default.
        try
        {
            return (T)Convert.ChangeType(rawValue, targetType);
        }
        catch
        {
            return default;
        }
    }
}
