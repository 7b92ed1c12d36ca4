using System.Runtime.CompilerServices;

namespace VelraTix.SharedPlatformLibrary.Diagnostics;

/// <summary>Bridge-cascade diagnostics: one line a step, stamped with where it was written.</summary>
public interface IBridgeFlowLogger
{
    void Log(
        string message,
        [CallerMemberName] string memberName = "",
        [CallerFilePath] string filePath = "",
        [CallerLineNumber] int lineNumber = 0);
}
