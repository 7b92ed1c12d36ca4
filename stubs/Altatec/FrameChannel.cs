// Stands in for the Altatec desktop client's frame channel: a loopback TCP port that answers
// GetUserInRole and GetCurrentPatient from the frame state in the data folder.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace Stubs.Altatec;

/// <summary>
/// One request a connection: the client writes its XML and closes its sending side; the reply is
/// written back and the connection closed.
/// </summary>
internal sealed class FrameChannel
{
    private readonly TcpListener _listener;
    private readonly PracticeStore _store;
    private readonly CancellationTokenSource _stop = new();

    private FrameChannel(TcpListener listener, PracticeStore store)
    {
        _listener = listener;
        _store = store;
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public static FrameChannel Start(int port, PracticeStore store)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        var channel = new FrameChannel(listener, store);
        _ = channel.AcceptLoopAsync();
        return channel;
    }

    public void Stop()
    {
        _stop.Cancel();
        _listener.Stop();
    }

    private async Task AcceptLoopAsync()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(_stop.Token); }
            catch { return; }
            _ = ServeAsync(client);
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        using (client)
        {
            try
            {
                var stream = client.GetStream();
                using var buffer = new MemoryStream();
                await stream.CopyToAsync(buffer, _stop.Token);
                var reply = Answer(Encoding.UTF8.GetString(buffer.ToArray()));
                await stream.WriteAsync(Encoding.UTF8.GetBytes(reply), _stop.Token);
            }
            catch (IOException) { }
            catch (OperationCanceledException) { }
        }
    }

    private string Answer(string requestXml)
    {
        XElement request;
        try { request = XElement.Parse(requestXml); }
        catch (System.Xml.XmlException e) { return Error("FrameResponse", "Malformed request: " + e.Message); }

        var name = request.Name.LocalName;
        if (string.IsNullOrWhiteSpace(request.Element("ProductKey")?.Value))
            return Error(name + "Response", "No product key supplied");

        var frame = _store.ReadFrame();
        return name switch
        {
            "GetUserInRole" => new XElement("GetUserInRoleResponse",
                new XElement("UserInRoleGuid", frame.UserInRoleGuid)).ToString(SaveOptions.DisableFormatting),
            "GetCurrentPatient" => new XElement("GetCurrentPatientResponse",
                new XElement("PatientID", frame.PatientId)).ToString(SaveOptions.DisableFormatting),
            _ => Error(name + "Response", "Unknown frame message " + name),
        };
    }

    private static string Error(string root, string description) =>
        new XElement(root, new XElement("Error", description)).ToString(SaveOptions.DisableFormatting);
}
