// Stands in for the SystmOne desktop client's local integration API: a loopback TCP server.
// Requests are UTF-8 <ClientIntegrationRequest> documents (each followed by a newline); every
// reply is one <ClientIntegrationResponse> document echoing the request's RequestUID.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace Stubs.SystmOne;

public sealed class SystmOneServer
{
    private const string RequestClosingTag = "</ClientIntegrationRequest>";

    private readonly List<TcpClient> _clients = new();
    private TcpListener _listener;
    private CancellationTokenSource _cts;
    private SystmOneRecords _records;

    /// <summary>The port listened on (the one picked by the system when Start was given 0).</summary>
    public int Port { get; private set; }

    public void Start(int port, string dataDir)
    {
        _records = new SystmOneRecords(dataDir);
        _cts = new CancellationTokenSource();
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = AcceptLoopAsync(_cts.Token);
    }

    public void Stop()
    {
        _cts?.Cancel();
        _listener?.Stop();
        DropConnections();
    }

    /// <summary>Closes every open client connection, as SystmOne does when it restarts.</summary>
    public void DropConnections()
    {
        lock (_clients)
        {
            foreach (var client in _clients)
            {
                client.Close();
            }
            _clients.Clear();
        }
    }

    private async Task AcceptLoopAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync(ct);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                return;
            }
            catch (SocketException)
            {
                return;
            }

            lock (_clients)
            {
                _clients.Add(client);
            }
            _ = ServeAsync(client, ct);
        }
    }

    private async Task ServeAsync(TcpClient client, CancellationToken ct)
    {
        var pending = new StringBuilder();
        var buffer = new byte[8192];
        var decoder = Encoding.UTF8.GetDecoder();
        var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
        try
        {
            var stream = client.GetStream();
            while (!ct.IsCancellationRequested)
            {
                var read = await stream.ReadAsync(buffer, ct);
                if (read == 0)
                {
                    break;
                }

                var count = decoder.GetChars(buffer, 0, read, chars, 0);
                pending.Append(chars, 0, count);

                // A request may span reads, and several may arrive in one read: answer each
                // complete document, keep the rest.
                int end;
                while ((end = pending.ToString().IndexOf(RequestClosingTag, StringComparison.Ordinal)) >= 0)
                {
                    var length = end + RequestClosingTag.Length;
                    var requestXml = pending.ToString(0, length);
                    pending.Remove(0, length);

                    var reply = Encoding.UTF8.GetBytes(Answer(requestXml));
                    await stream.WriteAsync(reply, ct);
                    await stream.FlushAsync(ct);
                }
            }
        }
        catch (Exception) when (ct.IsCancellationRequested)
        {
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        finally
        {
            lock (_clients)
            {
                _clients.Remove(client);
            }
            client.Close();
        }
    }

    private string Answer(string requestXml)
    {
        XElement request;
        try
        {
            request = XDocument.Parse(requestXml.Trim()).Root;
        }
        catch (System.Xml.XmlException ex)
        {
            return Envelope(null, null, Error($"Malformed request: {ex.Message}"));
        }

        var requestUid = request.Element("RequestUID")?.Value;
        var function = request.Element("Function")?.Value;
        XElement response;
        try
        {
            response = _records.Handle(
                function,
                // The client's hand-written requests spell it DeviceID, its serialized ones DeviceId.
                (request.Element("DeviceID") ?? request.Element("DeviceId"))?.Value ?? string.Empty,
                request.Element("FunctionParameters") ?? new XElement("FunctionParameters"));
        }
        catch (SystmOneException ex)
        {
            response = Error(ex.Message);
        }

        return Envelope(requestUid, function, response);
    }

    private static XElement Error(string message) => new("Response", new XElement("ErrorMessage", message));

    private static string Envelope(string requestUid, string function, XElement response)
    {
        var root = new XElement("ClientIntegrationResponse");
        if (!string.IsNullOrEmpty(requestUid))
        {
            root.Add(new XElement("RequestUID", requestUid));
        }
        if (!string.IsNullOrEmpty(function))
        {
            root.Add(new XElement("Function", function));
        }
        root.Add(response);
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + root.ToString(SaveOptions.DisableFormatting) + "\n";
    }
}
