using VelraTix.Core.Models;

namespace VelraTix.PlatformServices;

/// <summary>
/// A message from the VelraTix websocket channel: the channel identifier and the message it carries
/// (id, type, text and the Base64 request XML).
/// </summary>
public class SocketModel
{
    public string identifier { get; set; }

    public MessageModel message { get; set; }
}
