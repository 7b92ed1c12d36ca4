using System.Xml;

namespace VelraTix.PlatformServices;

/// <summary>
/// Reads what a SystmOne local-API reply is about in one parse: the function it answers, whether
/// SystmOne reports that the instance behind the socket changed, its error text, and the document.
/// </summary>
internal static class SystmOneHelpers
{
    public static (string FunctionName, bool HasInstanceChange, string NotifyMessage, XmlDocument Document) ExtractFunctionNameFromResponse(string response)
    {
        if (string.IsNullOrWhiteSpace(response))
        {
            return (string.Empty, false, string.Empty, null);
        }

        try
        {
            var document = new XmlDocument();
            document.LoadXml(response);
            var functionName = document.GetElementsByTagName("Function")[0]?.InnerText ?? string.Empty;
            var errorMessage = document.GetElementsByTagName("ErrorMessage")[0]?.InnerText ?? string.Empty;
            var instanceChanged = errorMessage.Contains("instance", StringComparison.OrdinalIgnoreCase);
            return (functionName, instanceChanged, errorMessage, document);
        }
        catch (XmlException)
        {
            return (string.Empty, false, string.Empty, null);
        }
    }
}
