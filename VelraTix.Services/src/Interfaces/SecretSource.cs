/*
 * Names where a secret was found; zero, the default, means not found.
 */
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Interfaces;

public enum SecretSource
{
    NotFound = 0,
    AzureKeyVault = 1,
    SqliteCache = 2,
    EnvironmentVariable = 3,
    AppConfig = 4
}
