using System.IO.Compression;
using System.Net;
using System.Text;

namespace VelraTix.Altatec.Messaging;

/// <summary>A raw reply brought to ordinary XML (or plain text), with the shape it arrived in.</summary>
internal readonly record struct AltatecReply(string Text, AltatecReplyShape Shape);

/// <summary>
/// Brings a raw ALTATEC reply to the text a parser reads: a leading byte-order mark is dropped, a
/// CDATA wrapper is opened, escaped XML is unescaped and a base64 gzip body is inflated. Text
/// that is none of these and not XML comes back as <see cref="AltatecReplyShape.Plain"/>.
/// </summary>
internal static class AltatecReplyText
{
    public static AltatecReply Normalise(string? raw)
    {
        if (string.IsNullOrEmpty(raw)) return new AltatecReply(string.Empty, AltatecReplyShape.Unchanged);

        if (raw[0] == '\uFEFF')
            return new AltatecReply(Normalise(raw[1..]).Text, AltatecReplyShape.Bom);

        var text = raw.Trim();
        if (text.StartsWith("<![CDATA[", StringComparison.Ordinal) && text.EndsWith("]]>", StringComparison.Ordinal))
            return new AltatecReply(text[9..^3].Trim(), AltatecReplyShape.Cdata);
        if (text.StartsWith("&lt;", StringComparison.Ordinal))
            return new AltatecReply(WebUtility.HtmlDecode(text), AltatecReplyShape.Escaped);
        if (text.StartsWith('<'))
            return new AltatecReply(raw, AltatecReplyShape.Unchanged);

        return TryInflate(text, out var inflated)
            ? new AltatecReply(inflated, AltatecReplyShape.Compressed)
            : new AltatecReply(text, AltatecReplyShape.Plain);
    }

    private static bool TryInflate(string text, out string inflated)
    {
        inflated = string.Empty;
        var bytes = new byte[text.Length];
        // Only a base64 body that starts with the gzip magic number counts as compressed.
        if (!Convert.TryFromBase64String(text, bytes, out var length) || length < 2 || bytes[0] != 0x1F || bytes[1] != 0x8B)
            return false;
        try
        {
            using var gzip = new GZipStream(new MemoryStream(bytes, 0, length), CompressionMode.Decompress);
            using var reader = new StreamReader(gzip, Encoding.UTF8);
            inflated = reader.ReadToEnd().TrimStart('\uFEFF');
            return true;
        }
        catch (InvalidDataException)
        {
            return false;
        }
    }
}
