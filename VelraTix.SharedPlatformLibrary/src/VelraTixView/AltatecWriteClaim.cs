namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>What claiming an idempotency key in <see cref="AltatecWriteLedger"/> found.</summary>
internal enum AltatecWriteClaim
{
    /// <summary>No key: the write is not de-duplicated.</summary>
    Unkeyed,
    /// <summary>First claim: this caller performs the write.</summary>
    Owner,
    /// <summary>The key was claimed before: answer with the first write's ack.</summary>
    Repeat,
}
