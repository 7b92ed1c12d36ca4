/*
 * Models one ClientIntegrationRequest envelope and converts it both ways. ToXmlBytes renders the
 * fields as UTF-8 XML, and FromEnvelopeXml parses an envelope string back into a request. Function
 * parameters come either from RawXmlParameters, inserted as markup, or from the Parameters
 * dictionary, serialized as escaped elements; raw XML is used whenever it is non-empty.
 */
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace VelraTix.SystmOne.Models;

public record S1Request
{
    /// <summary>
    /// When null, ToXmlBytes makes a fresh GUID on every call, so two renders of the same request
    /// carry different UIDs.
    /// </summary>
    public string? RequestUID { get; set; }

    public required string ApiKey { get; init; }

    public required string DeviceId { get; init; }

    public string? DeviceVersion { get; init; }

    public required string Function { get; init; }

    public string FunctionVersion { get; init; } = "1.0";

    public string? OutputScheme { get; init; }

    public Dictionary<string, object>? Parameters { get; init; }

    public string? RawXmlParameters { get; init; }

    public bool SuppressEventsNotification { get; init; }

    public byte[] ToXmlBytes()
    {
        // Scalar values go through SecurityElement.Escape (e.g. "a<b" becomes "a&lt;b");
        // OutputScheme and RawXmlParameters are inserted as markup without escaping.
        var xml =
            $"""
            <?xml version="1.0" encoding="UTF-8"?>
                <ClientIntegrationRequest>
                    <APIKey>{SecurityElement.Escape(ApiKey)}</APIKey>
                    <DeviceID>{SecurityElement.Escape(DeviceId)}</DeviceID>
                    <DeviceVersion>{SecurityElement.Escape(DeviceVersion ?? string.Empty)}</DeviceVersion>
                    <RequestUID>{SecurityElement.Escape(RequestUID ?? Guid.NewGuid().ToString())}</RequestUID>
                    <Function>{SecurityElement.Escape(Function)}</Function>
                    <FunctionVersion>{SecurityElement.Escape(FunctionVersion)}</FunctionVersion>
                    {(string.IsNullOrEmpty(OutputScheme) ? "" : OutputScheme)}
                    <FunctionParameters>{(string.IsNullOrEmpty(RawXmlParameters) ? SerializeParameters() : RawXmlParameters)}</FunctionParameters>
                </ClientIntegrationRequest>
            """;

        return Encoding.UTF8.GetBytes(xml + "\n");
    }

    public static S1Request FromEnvelopeXml(string envelopeXml)
    {
        XDocument doc;
        try
        {
            // Trim removes leading whitespace, which would otherwise put text before the XML
            // declaration and make Parse throw.
            doc = XDocument.Parse(envelopeXml.Trim());
        }
        catch (System.Xml.XmlException ex)
        {
            // Rewrapping XmlException as FormatException gives callers one exception type for
            // malformed XML, a wrong root and a missing Function.
            throw new FormatException($"Invalid ClientIntegrationRequest envelope: {ex.Message}", ex);
        }

        var root = doc.Root;
        if (root is null || root.Name.LocalName != "ClientIntegrationRequest")
            throw new FormatException($"Invalid ClientIntegrationRequest envelope: root element is '{root?.Name.LocalName ?? "(none)"}', expected 'ClientIntegrationRequest'.");

        // Function is the only required element; a missing APIKey or DeviceID becomes an empty
        // string.
        var function = root.Element("Function")?.Value;
        if (string.IsNullOrWhiteSpace(function))
            throw new FormatException("Invalid ClientIntegrationRequest envelope: missing <Function>.");

        var requestUid = root.Element("RequestUID")?.Value;
        var deviceVersion = root.Element("DeviceVersion")?.Value;
        var functionVersion = root.Element("FunctionVersion")?.Value;

        var outputSchemeEl = root.Element("OutputScheme");
        var inner = root.Element("FunctionParameters");
        // Joins the children of FunctionParameters unformatted, dropping the wrapper:
        // <FunctionParameters><A>1</A></FunctionParameters> yields "<A>1</A>", which ToXmlBytes
        // wraps again.
        var innerXml = inner is null ? null : string.Concat(inner.Nodes().Select(n => n.ToString(SaveOptions.DisableFormatting)));

        // Empty elements map back to null, or to "1.0" for FunctionVersion, so defaults survive a
        // round trip.
        return new S1Request
        {
            ApiKey = root.Element("APIKey")?.Value ?? string.Empty,
            DeviceId = root.Element("DeviceID")?.Value ?? string.Empty,
            DeviceVersion = string.IsNullOrEmpty(deviceVersion) ? null : deviceVersion,
            RequestUID = string.IsNullOrEmpty(requestUid) ? null : requestUid,
            Function = function,
            FunctionVersion = string.IsNullOrEmpty(functionVersion) ? "1.0" : functionVersion,
            OutputScheme = outputSchemeEl?.ToString(SaveOptions.DisableFormatting),
            RawXmlParameters = string.IsNullOrEmpty(innerXml) ? null : innerXml
        };
    }

    private string SerializeParameters()
    {
        // A null or empty dictionary leaves FunctionParameters empty.
        if (Parameters is null || Parameters.Count == 0)
            return string.Empty;

        var sb = new StringBuilder();
        foreach (var param in Parameters)
        {
            // Null values become empty elements; others use ToString, so numbers and dates follow
            // the current culture.
            var value = param.Value?.ToString() ?? string.Empty;
            // Each entry becomes an element named by its key, e.g. {"Id", 5} gives <Id>5</Id>.
            sb.Append($"<{SecurityElement.Escape(param.Key)}>{SecurityElement.Escape(value)}</{SecurityElement.Escape(param.Key)}>");
        }
        return sb.ToString();
    }
}
