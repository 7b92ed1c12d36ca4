/*
 * Settings for a socket on the loopback address, covering buffer size, connection pool limits,
 * idle timeout, retry count and request timeout.
 */
namespace VelraTix.Core.Constants;

public static class SystmOneSocketConstants
{
    public const int BufferSize = 10_000_000;
    public const int Port = 40700;
    public const string IPAddress = "127.0.0.1";
    public const int MaxConnections = 5;
    public const int ConnectionIdleTimeoutMinutes = 5;
    public const int MaxRetries = 3;
    public const int RequestTimeoutSeconds = 180;
}
