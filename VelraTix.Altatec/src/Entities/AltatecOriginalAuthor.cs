namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents AltatecOriginalAuthor
/// </summary>
public sealed record AltatecOriginalAuthor(AltatecIdentity User, DateTime? SystemDate);
