using System.Net;
using System.Net.Sockets;
using System.Text;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging;

/// <summary>
/// Frame-channel client: the ALTATEC desktop client listens on this machine at
/// <see cref="AltatecSettings.FramePort"/>. One request a connection: the XML is written, the
/// sending side closed, and the reply read to the end of the stream.
/// </summary>
internal sealed class AltatecFrameClient : IAltatecFrameClient
{
    private readonly AltatecSettings _settings;

    public AltatecFrameClient(AltatecSettings settings) => _settings = settings;

    public async Task<string> SendAsync(string xml, CancellationToken cancellationToken = default)
    {
        using var client = new TcpClient();
        await client.ConnectAsync(IPAddress.Loopback, _settings.FramePort, cancellationToken);
        var stream = client.GetStream();
        await stream.WriteAsync(Encoding.UTF8.GetBytes(xml), cancellationToken);
        client.Client.Shutdown(SocketShutdown.Send);

        using var reply = new MemoryStream();
        await stream.CopyToAsync(reply, cancellationToken);
        // A byte-order mark is kept as U+FEFF so the reply normaliser can report it.
        return new UTF8Encoding(false).GetString(reply.ToArray());
    }
}
