namespace VelraTix.Core.Extensions;

public static class ObjectExtensions
{
    /// <summary>
    /// Passes the value to <paramref name="block"/> and returns what it gives back, so a value can be
    /// transformed inline: <c>lastSync.Let(t => now - t)</c>.
    /// </summary>
    public static TResult Let<T, TResult>(this T value, Func<T, TResult> block) => block(value);
}
