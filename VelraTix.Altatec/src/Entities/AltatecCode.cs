namespace VelraTix.Altatec.Entities;

/// <summary>
/// ALTATEC coded concept. Used for both <see cref="AltatecEvent.Code"/> and
/// <see cref="AltatecEvent.TermId"/>.
/// </summary>
public sealed record AltatecCode(
    string Value,
    string Scheme,
    string Term,
    string MapCode,
    string MapScheme);
