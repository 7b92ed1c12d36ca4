/*
 * Implements the bridge-flow logger contract by accepting each message and its caller details and
 * recording nothing.
 */
using System.Runtime.CompilerServices;

namespace VelraTix.SharedPlatformLibrary.Diagnostics;

/// <summary>Discards diagnostics.</summary>
internal sealed class NoOpBridgeFlowLogger : IBridgeFlowLogger
{
    /// <summary>
    /// The compiler fills in the caller arguments at each call site, but they are ignored.
    /// </summary>
    public void Log(
        string message,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string filePath = "",
        [CallerLineNumber] int lineNumber = 0)
    {
        // no-op
    }
}
