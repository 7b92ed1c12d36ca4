namespace VelraTix.Services.Interfaces;

/// <summary>
/// The stable-100% experiment slots.
/// <para>
/// <see cref="OpenAIDirect"/> &#8212; direct OpenAI API client.
/// </para>
/// <para>
/// <see cref="Grissom"/> &#8212; the original implementation.
/// </para>
/// </summary>
public enum StableExperiment
{
    /// <summary>
    /// Enum order fixes the values, so new slots go at the end.
    /// </summary>
    OpenAIDirect,
    Grissom,
}
