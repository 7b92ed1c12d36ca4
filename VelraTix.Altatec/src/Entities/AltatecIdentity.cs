using System;

namespace VelraTix.Altatec.Entities;

/// <summary>
/// ALTATEC staff or role identity: db id, ref id and GUID.
/// </summary>
public sealed record AltatecIdentity(int DbId, int RefId, Guid? Guid);
