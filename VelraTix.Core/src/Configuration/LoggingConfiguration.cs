/*
 * Removes every registered logging provider, then adds the console as the only one.
 */
using Microsoft.Extensions.Logging;

namespace VelraTix.Core.Configuration;

public static class LoggingConfiguration
{
    public static void Init(ILoggingBuilder builder)
    {
        builder.ClearProviders();
        builder.AddConsole();
    }
}
