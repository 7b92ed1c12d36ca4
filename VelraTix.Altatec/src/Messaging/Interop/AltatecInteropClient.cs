using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging.Interop.Ewds;

namespace VelraTix.Altatec.Messaging.Interop;

/// <summary>
/// Stateless apart from settings; all HTTP and diagnostic state is static and shared by every
/// instance.
/// </summary>
internal sealed class AltatecInteropClient : IAltatecInteropClient
{
    private readonly AltatecSettings _settings;

    /// <summary>
    /// One static client reused across calls so connections are pooled; the 5-minute timeout covers
    /// the whole call, including reading a large streamed body.
    /// </summary>
    private static readonly HttpClient _httpClient;

    // Bug triage / replay corpus for interop calls.
    private static readonly string _diagRoot;

    private static readonly Regex _safeFileNameRegex;

    /// <summary>
    /// Runs once per process; the regex is compiled here because every call sanitises file-name
    /// parts with it.
    /// </summary>
    static AltatecInteropClient()
    {
        var handler = new HttpClientHandler();
        _httpClient = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(5) };
        _diagRoot = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "VelraTix", "Logs", "altatec-interop");
        // Anything outside letters, digits, underscore, hyphen and dot collapses to a single
        // underscore, so method names like "A.B:C/D" cannot escape the diag directory.
        _safeFileNameRegex = new Regex("[^A-Za-z0-9_\\-\\.]+", RegexOptions.Compiled);
    }

    public AltatecInteropClient(AltatecSettings settings) => _settings = settings;

    public async Task<EwdsResponse> SendAsync(IAltatecInteropRequest request, CancellationToken cancellationToken = default)
    {
        // The EWDS document is escaped into the interopPayload text, so it travels as a string
        // rather than as child elements.
        var body = BuildSoapEnvelope(BuildEwdsRequest(request).ToString());

        (string? diagDir, string slug) = BeginDiagCall(request.MethodName);
        // Credential-bearing methods get only a marker on disk; other bodies still carry the key
        // in the header element, so it is redacted before writing.
        TryWriteDiagFile(diagDir, $"{slug}-request.xml", IsSensitiveMethod(request.MethodName) ? $"<redacted method=\"{request.MethodName}\" reason=\"credential-bearing request not persisted\" />" : RedactKey(body, _settings.SecureKey));

        using var httpRequest = new HttpRequestMessage(HttpMethod.Post, _settings.InteropUrl);
        httpRequest.Content = new StringContent(body, Encoding.UTF8, "text/xml");
        httpRequest.Headers.Add("SOAPAction", "\"http://interop.altatec.co.uk/Execute\"");
        // A missing database key is sent as "0", matching the CDB value in the EWDS header.
        httpRequest.Headers.Add("Cdb", _settings.DatabaseKey?.ToString() ?? "0");
        httpRequest.Headers.Add("ExternalPartyKey", _settings.SecureKey);
        httpRequest.Headers.Add("MessageName", request.MethodName);

        // Headers-only completion lets the body be streamed to disk or the parser rather than
        // buffered by HttpClient.
        using var response = await _httpClient.SendAsync(httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

        // HTTP failures return the "-1" failure shape instead of throwing; the error body is read
        // whole, so it is not size-bounded.
        if (!response.IsSuccessStatusCode)
        {
            var errBody = await response.Content.ReadAsStringAsync(cancellationToken);
            TryWriteDiagFile(diagDir, $"{slug}-response-error.xml", errBody);
            return new EwdsResponse("-1", false, $"HTTP {(int)response.StatusCode}: {errBody}", string.Empty);
        }

        var result = await ReadAndParseAsync(response, "ExecuteResult", diagDir, slug, cancellationToken);
        // Runs after parsing so captures survive for any call whose parsed result is not
        // successful.
        CleanupSuccessfulDiag(diagDir, slug, result);
        return result;
    }

    /// <summary>
    /// Calls <c>ExecuteFileRecord</c> on the interopFileRecordService endpoint with the given
    /// bytes as base64Binary attachments. Mirrors <see cref="SendAsync"/> for logging and error
    /// handling, but posts an <c>ExecuteFileRecord</c> SOAP envelope carrying the same EWDS payload
    /// plus any attachments.
    /// </summary>
    public async Task<EwdsResponse> SendFileRecordAsync(IAltatecInteropRequest request, byte[][] attachments, CancellationToken cancellationToken = default)
    {
        // The sensitive-method marker is not applied here, so only the key redaction protects this
        // request capture.
        var body = BuildFileRecordSoapEnvelope(BuildEwdsRequest(request).ToString(), attachments);

        (string? diagDir, string slug) = BeginDiagCall(request.MethodName);
        TryWriteDiagFile(diagDir, $"{slug}-request.xml", RedactKey(body, _settings.SecureKey));

        using var httpRequest = new HttpRequestMessage(HttpMethod.Post, _settings.InteropFileRecordUrl);
        httpRequest.Content = new StringContent(body, Encoding.UTF8, "text/xml");
        httpRequest.Headers.Add("SOAPAction", "\"http://interopFileRecordService.altatec.co.uk/ExecuteFileRecord\"");
        httpRequest.Headers.Add("Cdb", _settings.DatabaseKey?.ToString() ?? "0");
        httpRequest.Headers.Add("ExternalPartyKey", _settings.SecureKey);
        httpRequest.Headers.Add("MessageName", request.MethodName);

        using var response = await _httpClient.SendAsync(httpRequest, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

        if (!response.IsSuccessStatusCode)
        {
            var errBody = await response.Content.ReadAsStringAsync(cancellationToken);
            TryWriteDiagFile(diagDir, $"{slug}-response-error.xml", errBody);
            return new EwdsResponse("-1", false, $"HTTP {(int)response.StatusCode}: {errBody}", string.Empty);
        }

        var result = await ReadAndParseAsync(response, "ExecuteFileRecordResult", diagDir, slug, cancellationToken);
        CleanupSuccessfulDiag(diagDir, slug, result);
        return result;
    }

    /// <summary>
    /// Reads the envelope result and parses its EWDS payload whilst streaming — the
    /// envelope/result are walked with an <see cref="XmlReader"/> over the response stream
    /// (or over the diagnostic copy on disk when one was written), so the whole body is never
    /// held in memory as a string.
    /// </summary>
    private async Task<EwdsResponse> ReadAndParseAsync(HttpResponseMessage response, string resultElementName, string? diagDir, string slug, CancellationToken ct)
    {
        // The response file name matches what CleanupSuccessfulDiag deletes; keep the
        // "-response.xml" suffix in step.
        string? responseDiagPath = diagDir is null ? null : Path.Combine(diagDir, $"{slug}-response.xml");
        if (responseDiagPath is not null)
        {
            bool copyStarted = false;
            try
            {
                // Channel the wire straight to disk: no in-memory copy of the response body.
                await using var diagFile = File.Create(responseDiagPath);
                copyStarted = true;
                await response.Content.CopyToAsync(diagFile, ct);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e) when (copyStarted)
            {
                // The body has been partly consumed and cannot be read again, so it cannot be parsed.
                return new EwdsResponse("-1", false, $"Response capture failed ({e.Message})", string.Empty);
            }
            catch
            {
                // Diagnostics are best-effort: when the file cannot be created the body is still
                // unread, so fall back to the live stream.
                responseDiagPath = null;
            }
        }

        // Once the body has been copied to disk the network stream is consumed, so parsing must
        // read the file back.
        var parseStream = responseDiagPath is not null
            ? File.OpenRead(responseDiagPath)
            : await response.Content.ReadAsStreamAsync(ct);

        await using (parseStream)
            return await ParseResponseStreamAsync(parseStream, resultElementName, ct);
    }

    /// <summary>
    /// Creates a per-day, per-CDB diag directory and returns its full path plus the filename slug
    /// (time prefix + sanitised method). Failures are swallowed — diagnostics must never break
    /// a live SOAP call.
    /// </summary>
    private (string? dir, string slug) BeginDiagCall(string methodName)
    {
        // The millisecond time prefix keeps calls in the same day apart; two calls to one method
        // in the same millisecond share a slug and overwrite each other's files.
        var slug = $"{DateTime.UtcNow:HHmmssfff}-{SafeFileNamePart(methodName)}";
        try
        {
            var cdb = SafeFileNamePart(_settings.DatabaseKey?.ToString() ?? "unknown-cdb");
            // Directories are grouped by UTC day, then by CDB, e.g. altatec-interop/20240131/1234.
            var dir = Path.Combine(_diagRoot, $"{DateTime.UtcNow:yyyyMMdd}", cdb);
            Directory.CreateDirectory(dir);
            return (dir, slug);
        }
        catch
        {
            return (null, slug);
        }
    }

    /// <summary>
    /// True for methods whose request bodies carry user credentials. Their request bodies are
    /// never persisted to disk; callers substitute a redacted marker instead.
    /// </summary>
    private static bool IsSensitiveMethod(string methodName) =>
        methodName.Contains("AuthenticateExternalUser", StringComparison.OrdinalIgnoreCase)
        || methodName.Contains("AddAPIUser", StringComparison.OrdinalIgnoreCase);

    private static string SafeFileNamePart(string raw)
    {
        if (string.IsNullOrEmpty(raw)) return "unknown";
        var cleaned = _safeFileNameRegex.Replace(raw, "_");
        // Capped at 64 characters so long method names keep file paths short.
        return cleaned.Length > 64 ? cleaned[..64] : cleaned;
    }

    private static void TryWriteDiagFile(string? dir, string fileName, string content)
    {
        if (dir is null) return;
        // Diagnostics are best-effort: disk or permission errors must not fail the interop call.
        try { File.WriteAllText(Path.Combine(dir, fileName), content); }
        catch { /* swallow */ }
    }

    private static void TryDeleteDiagFile(string? dir, string fileName)
    {
        if (dir is null) return;
        try
        {
            var path = Path.Combine(dir, fileName);
            if (File.Exists(path)) File.Delete(path);
        }
        catch { /* swallow */ }
    }

    /// <summary>
    /// When a call succeeds, removes the request/response/ewds XML captures for that call.
    /// When the call returns a non-success result, the captures are preserved as the bug
    /// triage trail.
    /// </summary>
    private static void CleanupSuccessfulDiag(string? diagDir, string slug, EwdsResponse result)
    {
        if (diagDir is null) return;
        // Only files named from this slug are removed; the "-response-error.xml" file is never
        // written on a path that reaches here.
        if (result.IsSuccess)
        {
            TryDeleteDiagFile(diagDir, $"{slug}-request.xml");
            TryDeleteDiagFile(diagDir, $"{slug}-response.xml");
            TryDeleteDiagFile(diagDir, $"{slug}-ewds.xml");
        }
    }

    // ── Private helpers ──────────────────────────────────────────────────────

    private EwdsRequest BuildEwdsRequest(IAltatecInteropRequest request) =>
        new()
        {
            Header = new EwdsRequestHeader
            {
                Cdb = _settings.DatabaseKey?.ToString() ?? "0",
                ExternalUserName = string.Empty,
                ExternalPartyKey = _settings.SecureKey,
                ApiVersion = _settings.AltatecVersion,
                MachineName = AltatecSettings.MachineName
            },
            Body = new EwdsRequestBody
            {
                Method = new EwdsRequestMethod
                {
                    Definition = new EwdsMethodDefinition { Name = request.MethodName },
                    Content = new EwdsContent { Payload = request.Content }
                }
            }
        };

    private static string BuildSoapEnvelope(string ewdsXml) =>
        $"""
        <?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><Execute xmlns="http://interop.altatec.co.uk/"><interopPayload>{SecurityElement.Escape(ewdsXml)}</interopPayload></Execute></soap:Body></soap:Envelope>
        """;

    private static string BuildFileRecordSoapEnvelope(string ewdsXml, byte[][] attachments)
    {
        // Null or empty attachments both yield an empty data element; each array becomes one
        // base64Binary child in order.
        var dataElement = attachments is { Length: > 0 }
            ? "<data>" + string.Concat(attachments.Select(a => $"<base64Binary>{Convert.ToBase64String(a)}</base64Binary>")) + "</data>"
            : "<data />";

        return
            $"""
            <?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><ExecuteFileRecord xmlns="http://interopFileRecordService.altatec.co.uk/"><interopPayload>{SecurityElement.Escape(ewdsXml)}</interopPayload>{dataElement}</ExecuteFileRecord></soap:Body></soap:Envelope>
            """;
    }

    /// <summary>
    /// Runs the synchronous XML walk of <see cref="ParseResponseStream"/> on the thread pool.
    /// </summary>
    private static Task<EwdsResponse> ParseResponseStreamAsync(Stream stream, string resultElementName, CancellationToken ct)
        => Task.Run(() => ParseResponseStream(stream, resultElementName, ct), ct);

    /// <summary>
    /// Parses the EWDS payload out of a full envelope read from <paramref name="stream"/>,
    /// streaming the text of the result element straight into the EWDS parser. Only up to
    /// 1 MiB of that text is kept, for envelope-less replies and error reporting.
    /// </summary>
    internal static EwdsResponse ParseResponseStream(Stream stream, string resultElementName, CancellationToken ct = default)
    {
        var settings = new XmlReaderSettings
        {
            // No DTDs in ALTATEC SOAP envelopes.
            DtdProcessing = DtdProcessing.Ignore,
        };

        using var xr = XmlReader.Create(stream, settings);

        // The first element whose local name matches wins, whatever namespace the server uses.
        while (xr.Read())
        {
            ct.ThrowIfCancellationRequested();

            // Namespace-agnostic local-name match on the result element.
            if (xr.NodeType != XmlNodeType.Element || xr.LocalName != resultElementName)
                continue;

            // An empty result element parses as an empty document, which yields the default "-1"
            // failure.
            if (xr.IsEmptyElement)
                return ParseEwdsOrInvalid(string.Empty);

            // The result element carries the EWDS document as escaped text or CDATA; read it
            // as a character stream so it is never buffered whole.
            using var content = new ElementTextReader(xr, ct);
            try
            {
                var parsed = ParseEwds(content, out bool isEnvelope);
                // Drain after parsing so Captured holds the full text, up to the cap, even if the
                // parser stopped early.
                content.Drain();

                // Envelope-shaped → the parse above is authoritative on its own.
                if (isEnvelope)
                    return parsed;

                string raw = content.Captured;
                // Envelope-less and genuinely empty — surface the parse as-is.
                if (string.IsNullOrWhiteSpace(raw))
                    return parsed;

                // Envelope-less text is returned as successful content only when it fit in the 1
                // MiB capture; truncated text would be corrupt content.
                return content.CaptureComplete
                    ? new EwdsResponse(Outcome: "1", IsSuccess: true, ExtendedDetail: null, Content: raw)
                    : new EwdsResponse(Outcome: "-1", IsSuccess: false,
                        ExtendedDetail: "Envelope-less response too large to surface",
                        Content: string.Empty);
            }
            catch (OperationCanceledException)
            {
                // Cancellation must propagate rather than turn into a failed response.
                throw;
            }
            catch (Exception e)
            {
                // Bounded: a hostile payload must not balloon the error string.
                string raw = content.Captured;
                // The raw text in the error message is cut to 500 characters plus an ellipsis.
                string trunc = raw.Length > 500 ? raw[..500] + "…" : raw;
                return new EwdsResponse("-1", false, $"ParseEwds failed ({e.Message}) | raw: {trunc}", string.Empty);
            }
        }
        // Reached when the stream ends without the expected result element, e.g. a SOAP fault.
        return new EwdsResponse("-1", false, "Unexpected response format", string.Empty);
    }

    /// <summary>
    /// Wraps <see cref="ParseEwds(string)"/> so a parse failure becomes a failed response
    /// instead of an exception.
    /// </summary>
    private static EwdsResponse ParseEwdsOrInvalid(string ewdsXml)
    {
        try
        {
            return ParseEwds(ewdsXml);
        }
        catch (Exception e)
        {
            string trunc = ewdsXml.Length > 500 ? ewdsXml[..500] + "…" : ewdsXml;
            return new EwdsResponse("-1", false, $"ParseEwds failed ({e.Message}) | raw: {trunc}", string.Empty);
        }
    }

    /// <summary>
    /// Parses an EWDS document held in a string. A non-empty document without any of the
    /// known EWDS fields is returned as successful content, keeping the raw text.
    /// </summary>
    internal static EwdsResponse ParseEwds(string ewdsXml)
    {
        using var reader = new StringReader(ewdsXml);
        var parsed = ParseEwds(reader, out bool sawEnvelopeField);

        // No known EWDS field found in a non-empty document: hand the raw text back as
        // content so callers can read it rather than getting a bare failure sentinel.
        if (!sawEnvelopeField && !string.IsNullOrWhiteSpace(ewdsXml))
            return new EwdsResponse(Outcome: "1", IsSuccess: true, ExtendedDetail: null, Content: ewdsXml);

        return parsed;
    }

    /// <summary>
    /// Walks the known <c>EWDS</c> leaf elements — <c>Outcome</c>, <c>Success</c>,
    /// <c>ExtendedDetail</c> and <c>Content</c> (kept verbatim as inner XML) — out of
    /// <paramref name="ewdsText"/> with an <see cref="XmlReader"/>.
    /// <paramref name="sawEnvelopeField"/> tells the caller whether any known field was present.
    /// </summary>
    private static EwdsResponse ParseEwds(TextReader ewdsText, out bool sawEnvelopeField)
    {
        // Defaults when no field is present.
        var outcome = "-1";
        // Success must be exactly "true"; "True" or "1" count as failure.
        var isSuccess = false;
        string? extendedDetail = null;
        var content = string.Empty;
        sawEnvelopeField = false;

        using var reader = XmlReader.Create(ewdsText);
        // Loops on EOF rather than Read() because the ReadElementContent and ReadInnerXml calls
        // already advance past the element, so an extra Read would skip a sibling.
        while (!reader.EOF)
        {
            if (reader.NodeType != XmlNodeType.Element) { reader.Read(); continue; }

            // Namespace-agnostic local-name match.
            switch (reader.LocalName)
            {
                case "Outcome":
                    outcome = reader.ReadElementContentAsString();
                    sawEnvelopeField = true;
                    break;

                case "Success":
                    // A later occurrence of any field overwrites an earlier one, including ones
                    // nested anywhere in the document.
                    isSuccess = reader.ReadElementContentAsString() == "true";
                    sawEnvelopeField = true;
                    break;

                case "ExtendedDetail":
                    string detail = reader.ReadElementContentAsString();
                    // An empty ExtendedDetail stays null so callers can test it for null alone.
                    if (!string.IsNullOrEmpty(detail))
                        extendedDetail = detail;
                    sawEnvelopeField = true;
                    break;

                case "Content":
                    // Reproduced verbatim — inner XML, whitespace and any embedded CDATA survive.
                    content = reader.ReadInnerXml();
                    sawEnvelopeField = true;
                    break;

                default:
                    reader.Read();
                    break;
            }
        }

        return new EwdsResponse(
            Outcome: outcome,
            IsSuccess: isSuccess,
            ExtendedDetail: extendedDetail,
            Content: content);
    }

    internal static string RedactKey(string body, string key)
    {
        // External keys are secrets and we don't want them landing in log files. Replaces only
        // when present and >= 8 chars (avoids corrupting unrelated content with very short
        // coincidental matches).
        if (string.IsNullOrEmpty(key) || key.Length < 8) return body;
        return body.Replace(key, "[redacted]", StringComparison.Ordinal);
    }

    /// <summary>
    /// Exposes the text content of the element the underlying <see cref="XmlReader"/> is
    /// positioned on as a character stream, ending at that element's end tag. Up to
    /// <see cref="CaptureLimit"/> characters of what is read are also kept in <see cref="Captured"/>.
    /// </summary>
    private sealed class ElementTextReader : TextReader
    {
        private readonly XmlReader _reader;
        private readonly CancellationToken _ct;
        /// <summary>
        /// 1 MiB = 1,048,576 characters kept at most; reading continues past it but is no longer
        /// recorded.
        /// </summary>
        private const int CaptureLimit = 1048576;
        private readonly StringBuilder _captured;
        private bool _inValue;
        private bool _done;

        public ElementTextReader(XmlReader reader, CancellationToken ct)
        {
            _reader = reader;
            _ct = ct;
            _captured = new StringBuilder();
            CaptureComplete = true;
        }

        public bool CaptureComplete { get; private set; }

        public string Captured => _captured.ToString();

        public override int Read(char[] buffer, int index, int count)
        {
            // A zero count must not advance the XmlReader, or a value chunk would be lost.
            if (count == 0) return 0;

            while (!_done)
            {
                if (_inValue)
                {
                    // Returning 0 means this text node is exhausted, so fall through and move to
                    // the next node.
                    int read = _reader.ReadValueChunk(buffer, index, count);
                    if (read > 0)
                    {
                        Capture(buffer, index, read);
                        return read;
                    }
                    _inValue = false;
                }
                else
                {
                    _ct.ThrowIfCancellationRequested();
                    if (!_reader.Read())
                    {
                        _done = true;
                        break;
                    }

                    switch (_reader.NodeType)
                    {
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.Whitespace:
                        case XmlNodeType.SignificantWhitespace:
                            _inValue = true;
                            break;
                        // The first end tag is the result element's own, because a child element
                        // throws before one could be entered.
                        case XmlNodeType.EndElement:
                            _done = true;
                            break;
                        // The result must be pure text or CDATA; markup here would mean the
                        // payload was not escaped as one string.
                        case XmlNodeType.Element:
                            throw new XmlException("Unexpected element <" + _reader.LocalName + "> inside the ALTATEC result.");
                    }
                }
            }

            return 0;
        }

        public override int Read()
        {
            var single = new char[1];
            return Read(single, 0, 1) != 0 ? single[0] : -1;
        }

        /// <summary>
        /// Peek cannot be supported without buffering, so it always reports end of input.
        /// </summary>
        public override int Peek() => -1;

        public void Drain()
        {
            var buffer = new char[8192];
            while (Read(buffer, 0, buffer.Length) > 0)
            {
            }
        }

        private void Capture(char[] buffer, int index, int count)
        {
            int remaining = CaptureLimit - _captured.Length;
            // Once the cap is hit, any further read marks the capture as incomplete.
            if (remaining <= 0)
            {
                CaptureComplete = false;
                return;
            }

            int take = Math.Min(remaining, count);
            _captured.Append(buffer, index, take);
            if (take < count)
                CaptureComplete = false;
        }
    }
}
