/*
 * Settings S1Client reads when built; host, port, pool size and idle timeout matter only when it
 * builds its own TCP transport.
 */
namespace VelraTix.SystmOne;

public class S1ClientOptions
{
    public string Host { get; set; } = "127.0.0.1";

    public int Port { get; set; } = 40700;

    public int MaxConnections { get; set; } = 5;

    public TimeSpan ConnectionIdleTimeout { get; set; } = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Retries apply to reads only; UpdatePatientRecord writes go through a pipeline without
    /// retries.
    /// </summary>
    public int MaxRetries { get; set; } = 3;
    public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(180);
}
