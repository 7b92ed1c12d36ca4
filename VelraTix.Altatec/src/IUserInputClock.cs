using System;

namespace VelraTix.Altatec;

/// <summary>
/// Lets callers measure user idle time without reading the system directly.
/// </summary>
public interface IUserInputClock
{
    /// <summary>Time elapsed since the user last moved the keyboard or mouse.</summary>
    TimeSpan SinceLastInput();
}
