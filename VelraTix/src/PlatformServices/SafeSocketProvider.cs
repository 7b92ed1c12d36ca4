using System.Net.Sockets;
using Microsoft.Extensions.Logging;

namespace VelraTix.Core.Providers;

/// <summary>
/// A TCP socket to the SystmOne local API whose state reads (Connected, Available) and disposal
/// never throw once the socket has been closed: a disposed socket reads as disconnected and empty.
/// </summary>
public sealed class SafeSocketProvider : IDisposable
{
    private readonly ILogger? _logger;
    private volatile bool _disposed;

    public SafeSocketProvider(ILogger? logger)
    {
        _logger = logger;
        Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
    }

    public Socket Socket { get; }

    public bool Connected
    {
        get
        {
            if (_disposed) return false;
            try { return Socket.Connected; }
            catch (ObjectDisposedException) { return false; }
        }
    }

    public int Available
    {
        get
        {
            if (_disposed) return 0;
            try { return Socket.Available; }
            catch (Exception ex) when (ex is ObjectDisposedException or SocketException) { return 0; }
        }
    }

    public void SetReceiveTimeout(int milliseconds)
    {
        if (_disposed) return;
        try { Socket.ReceiveTimeout = milliseconds; }
        catch (Exception ex) when (ex is ObjectDisposedException or SocketException)
        {
            _logger?.LogDebug("[SafeSocketProvider] Could not set receive timeout: {Message}", ex.Message);
        }
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        try
        {
            if (Socket.Connected) Socket.Shutdown(SocketShutdown.Both);
        }
        catch (Exception ex) when (ex is ObjectDisposedException or SocketException)
        {
            _logger?.LogDebug("[SafeSocketProvider] Shutdown failed: {Message}", ex.Message);
        }
        finally
        {
            Socket.Dispose();
        }
    }
}
