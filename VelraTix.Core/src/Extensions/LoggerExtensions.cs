using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace VelraTix.Core.Extensions;

/// <summary>
/// Logging with the caller's class and method in front of the message, as "[Class::Method] message".
/// The class is the caller's file name up to its first dot, so MidaToService.SignpostAndRefer.cs logs as
/// MidaToService.
/// </summary>
public static class LoggerExtensions
{
    public static void LogDebugWithContext(this ILogger logger, string message, Exception ex = null,
        [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "")
        => Write(logger, LogLevel.Debug, message, ex, methodName, filePath);

    public static void LogInformationWithContext(this ILogger logger, string message, Exception ex = null,
        [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "")
        => Write(logger, LogLevel.Information, message, ex, methodName, filePath);

    public static void LogWarningWithContext(this ILogger logger, string message, Exception ex = null,
        [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "")
        => Write(logger, LogLevel.Warning, message, ex, methodName, filePath);

    public static void LogErrorWithContext(this ILogger logger, string message, Exception ex = null,
        [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "")
        => Write(logger, LogLevel.Error, message, ex, methodName, filePath);

    public static void LogCriticalWithContext(this ILogger logger, string message, Exception ex = null,
        [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "")
        => Write(logger, LogLevel.Critical, message, ex, methodName, filePath);

    private static void Write(ILogger logger, LogLevel level, string message, Exception ex, string methodName, string filePath)
    {
        if (logger == null)
        {
            return;
        }

        var fileName = Path.GetFileName((filePath ?? string.Empty).Replace('\\', '/'));
        var dot = fileName.IndexOf('.');
        var className = dot > 0 ? fileName.Substring(0, dot) : fileName;

        // The text goes in as an argument, not as the template, so braces in it are not read as
        // placeholders.
        logger.Log(level, ex, "[{ClassName}::{MethodName}] {Message}", className, methodName, message);
    }
}
