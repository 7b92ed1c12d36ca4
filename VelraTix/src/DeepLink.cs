namespace VelraTix;

/// <summary>
/// A velratix:// link, from the command line or a broker push message. The action is the host
/// part: velratix://update gives "update".
/// </summary>
public sealed class DeepLink
{
    public const string Scheme = "velratix";

    public Uri Uri { get; }
    public string Action { get; }

    private DeepLink(Uri uri, string action)
    {
        Uri = uri;
        Action = action;
    }

    /// <summary>
    /// False (and a null link) unless the text is an absolute velratix:// URI naming an action.
    /// </summary>
    public static bool TryParse(string text, out DeepLink deepLink)
    {
        deepLink = null;
        if (string.IsNullOrWhiteSpace(text)
            || !Uri.TryCreate(text.Trim(), UriKind.Absolute, out var uri)
            || !string.Equals(uri.Scheme, Scheme, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        var action = uri.Host;
        if (string.IsNullOrEmpty(action))
        {
            action = uri.AbsolutePath.Trim('/').Split('/')[0];
        }

        if (string.IsNullOrEmpty(action))
        {
            return false;
        }

        deepLink = new DeepLink(uri, action.ToLowerInvariant());
        return true;
    }
}
