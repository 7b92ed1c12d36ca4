/*
 * Keeps installed package generations per kind in directories that are not rewritten once
 * complete, tracks the active one through a pointer file, and removes old ones. Install moves a
 * verified candidate into place and writes a ".complete" marker last. Activate, TryActivate and
 * TryRollback then rewrite the pointer while holding both an in-process monitor and an exclusive
 * ".lock" file beside the pointer, so updates from threads and from other processes are
 * serialized. Deploys hold shared read handles on per-version lease files. Cleanup deletes a
 * generation only after opening the same lease file exclusively, so any open lease keeps that
 * directory in place. A pointer identity (existence, parse success, SHA-256 of the raw bytes,
 * version) lets a caller detect a pointer change between observing it and activating.
 */
using System.Security.Cryptography;

namespace VelraTix.Web.Runtime;

public sealed class GenerationStore
{
    /// <summary>
    /// Interval between attempts to open the pointer lock file; with the 5-second default timeout
    /// this allows roughly 100 attempts.
    /// </summary>
    private static readonly TimeSpan PointerLockRetryDelay = TimeSpan.FromMilliseconds(50);
    private static readonly TimeSpan DefaultPointerLockTimeout = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan GenerationLeaseRetryDelay = TimeSpan.FromMilliseconds(50);
    /// <summary>
    /// Fixed for every instance, unlike the pointer lock timeout, which the constructor can
    /// override.
    /// </summary>
    private static readonly TimeSpan GenerationLeaseTimeout = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Number of generations that Cleanup spares beyond those named by the pointer, taking the
    /// newest by creation time first.
    /// </summary>
    public const int RetainedGenerationLimit = 2;

    private readonly WebRuntimePaths _paths;
    private readonly TimeSpan _pointerLockTimeout;
    /// <summary>
    /// Serializes pointer updates within this process; the lock file covers other processes.
    /// </summary>
    private readonly object _pointerGate = new();

    public GenerationStore(WebRuntimePaths paths, TimeSpan? pointerLockTimeout = null)
    {
        _paths = paths;
        // A null argument selects the 5-second default.
        _pointerLockTimeout = pointerLockTimeout ?? DefaultPointerLockTimeout;
    }

    /// <summary>Move a verified candidate into the immutable generation store.</summary>
    public string Install(string kind, string version, string verifiedCandidateDirectory)
    {
        // The version becomes a directory name, so it is validated before any path is built from
        // it.
        if (!PackageVerifier.IsSafeVersion(version))
            throw new ArgumentException("Generation version must be one safe path segment", nameof(version));
        string target = _paths.GenerationDirectory(kind, version);
        // The marker is written only after the move, so its presence means the generation finished
        // installing; Activate, TryActivate and TryRollback all require it.
        string marker = Path.Combine(target, ".complete");
        if (Directory.Exists(target))
        {
            // A complete generation is never replaced; a target without the marker is treated as
            // leftover and deleted.
            if (File.Exists(marker))
            {
                throw new InvalidOperationException($"Generation {kind}/{version} already exists and is immutable");
            }

            // A previous staged move failed after creating the target but before publication.
            Directory.Delete(target, recursive: true);
        }
        // Creates only the parent; Directory.Move needs the destination itself to be absent.
        Directory.CreateDirectory(Path.GetDirectoryName(target)!);
        // A move, not a copy, so the candidate directory no longer exists afterwards.
        Directory.Move(verifiedCandidateDirectory, target);
        // The content is a round-trip UTC timestamp, but the code here only checks whether the
        // file exists.
        File.WriteAllText(marker, DateTimeOffset.UtcNow.ToString("O"));
        return target;
    }

    /// <summary>
    /// Returns an open read handle on the generation's lease file, and disposing it releases the
    /// lease. Because it shares Read, several leases can be open at once, but any of them makes
    /// Cleanup's FileShare.None open fail. While Cleanup holds that exclusive handle, this open
    /// fails and is retried.
    /// </summary>
    public IDisposable AcquireGenerationLease(string kind, string version)
    {
        if (!PackageVerifier.IsSafeVersion(version))
            throw new ArgumentException("Generation version must be one safe path segment", nameof(version));
        string leasePath = GenerationLeasePath(kind, version);
        Directory.CreateDirectory(Path.GetDirectoryName(leasePath)!);
        // Creates an empty lease file so the FileMode.Open loop below has something to open.
        if (!File.Exists(leasePath))
        {
            using var _ = new FileStream(
                leasePath,
                FileMode.OpenOrCreate,
                FileAccess.Write,
                FileShare.ReadWrite);
        }

        DateTimeOffset start = DateTimeOffset.UtcNow;
        FileStream stream;
        // Retries every 50 ms while another holder has the file exclusively; after 5 seconds the
        // last IOException is rethrown unchanged.
        while (true)
        {
            try
            {
                stream = new FileStream(
                    leasePath,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read);
                break;
            }
            catch (IOException)
            {
                if (DateTimeOffset.UtcNow - start >= GenerationLeaseTimeout)
                {
                    throw;
                }

                Thread.Sleep(GenerationLeaseRetryDelay);
            }
        }

        // Checked only once the lease is held: Cleanup deletes a generation only under the
        // exclusive lease, so it cannot remove this directory while the returned handle stays
        // open.
        if (!Directory.Exists(_paths.GenerationDirectory(kind, version)))
        {
            // Released before throwing so a failed acquisition leaves no open handle.
            stream.Dispose();
            throw new DirectoryNotFoundException($"Generation {kind}/{version} no longer exists");
        }

        return stream;
    }

    /// <summary>Atomically replace the active-version pointer after the pointer is fully written.</summary>
    public void Activate(string kind, string version)
    {
        if (!PackageVerifier.IsSafeVersion(version))
            throw new ArgumentException("Generation version must be one safe path segment", nameof(version));
        // The monitor is taken before the lock file in every pointer method, so threads of this
        // process queue on the monitor instead of polling the file.
        lock (_pointerGate)
        {
            // Throws GenerationPointerLockException if the lock file stays busy past the timeout.
            using var _ = AcquirePointerLock(kind);
            if (!File.Exists(Path.Combine(_paths.GenerationDirectory(kind, version), ".complete")))
            {
                throw new InvalidOperationException("Refusing to activate incomplete generation " + kind + "/" + version);
            }
            // PreviousVersion comes from the pointer being replaced and is null when that pointer
            // is missing or unreadable. For example, if 1.2 is active and 1.3 is activated, the
            // new pointer records Version 1.3 and PreviousVersion 1.2.
            var current = ActivePointer.TryRead(_paths.PointerPath(kind), out var _);
            var pointer = new ActivePointer
            {
                Kind = kind,
                Version = version,
                Directory = version,
                ActivatedUtc = DateTimeOffset.UtcNow,
                PreviousVersion = current?.Version
            };
            pointer.Write(_paths.PointerPath(kind));
        }
    }

    /// <summary>
    /// Gives callers a snapshot, taken under both locks, that they later pass to TryActivate.
    /// </summary>
    public GenerationPointerIdentity CapturePointerIdentity(string kind)
    {
        lock (_pointerGate)
        {
            using var _ = AcquirePointerLock(kind);
            return ReadPointerIdentity(kind);
        }
    }

    /// <summary>Activate a candidate only while the pointer still matches the identity the caller
    /// observed; activation is skipped once any other updater has changed it.</summary>
    public bool TryActivate(string kind, string version, GenerationPointerIdentity expectedPointer)
    {
        if (!PackageVerifier.IsSafeVersion(version))
            throw new ArgumentException("Generation version must be one safe path segment", nameof(version));
        lock (_pointerGate)
        {
            using var _ = AcquirePointerLock(kind);
            if (!File.Exists(Path.Combine(_paths.GenerationDirectory(kind, version), ".complete")))
            {
                throw new InvalidOperationException("Refusing to activate incomplete generation " + kind + "/" + version);
            }
            string pointerPath = _paths.PointerPath(kind);
            var actualPointer = ReadPointerIdentity(kind);
            // An expected snapshot of a pointer that existed but could not be read is never
            // accepted. Otherwise, any difference between the current identity and the snapshot
            // means another updater changed the pointer, and activation is skipped. A pointer that
            // was absent at both times matches, which allows a first activation.
            if (expectedPointer.Exists && !expectedPointer.IsValid ||
                actualPointer != expectedPointer)
            {
                return false;
            }
            // Read again only to obtain PreviousVersion for the new pointer.
            var current = ActivePointer.TryRead(pointerPath, out var _);
            var pointer = new ActivePointer
            {
                Kind = kind,
                Version = version,
                Directory = version,
                ActivatedUtc = DateTimeOffset.UtcNow,
                PreviousVersion = current?.Version
            };
            pointer.Write(pointerPath);
            return true;
        }
    }

    /// <summary>
    /// Callers hold both pointer locks. The result is existence, validity, hash and version, in
    /// that order.
    /// </summary>
    private GenerationPointerIdentity ReadPointerIdentity(string kind)
    {
        string path = _paths.PointerPath(kind);
        if (!File.Exists(path))
        {
            // Absence is a valid state: a cold start or a rollback that cleared the pointer.
            // It is distinct from a read failure (pointer Exists=true but invalid).
            return new GenerationPointerIdentity(false, true, null, null);
        }

        try
        {
            // The hash covers the raw bytes, so any rewrite of the file changes the identity even
            // when the version stays the same.
            byte[] bytes = File.ReadAllBytes(path);
            var pointer = ActivePointer.TryRead(path, out _);
            return new GenerationPointerIdentity(
                true,
                pointer is not null,
                Convert.ToHexString(SHA256.HashData(bytes)),
                pointer?.Version);
        }
        catch (Exception)
        {
            // Any read failure becomes an identity that exists but is invalid, which TryActivate
            // will not accept as an expected snapshot.
            return new GenerationPointerIdentity(true, false, null, null);
        }
    }

    /// <summary>Rolls back only while the pointer still names the generation whose post-switch
    /// qualification failed.</summary>
    public bool TryRollback(string kind, string expectedVersion, out string? rolledBackTo)
    {
        lock (_pointerGate)
        {
            rolledBackTo = null;
            FileStream stream;
            // A lock timeout becomes false here instead of propagating;
            // GenerationPointerLockException derives from IOException, so this catch covers it.
            try { stream = AcquirePointerLock(kind); }
            catch (IOException) { return false; }
            using (stream)
            {
                string path = _paths.PointerPath(kind);
                var current = ActivePointer.TryRead(path, out _);
                // Proceeds only if the pointer still names the failed version, compared ordinally
                // so case matters; an absent or unreadable pointer also returns false.
                if (current is null || !string.Equals(current.Version, expectedVersion, StringComparison.Ordinal))
                {
                    return false;
                }

                // A stale pointer (previous version was removed by a racing outer cleanup) must never
                // be promoted; fail closed by clearing the pointer instead of setting a non-existent
                // generation directory as active.
                string? target = current.PreviousVersion;
                // For example, with pointer 1.3 and previous 1.2, where 1.2 has its marker, the
                // pointer becomes 1.2 and rolledBackTo is "1.2".
                if (target is { Length: > 0 } &&
                    File.Exists(Path.Combine(_paths.GenerationDirectory(kind, target), ".complete")))
                {
                    // PreviousVersion is cleared, so a second rollback from the restored version
                    // clears the pointer instead of returning to the failed one.
                    new ActivePointer
                    {
                        Kind = kind,
                        Version = target,
                        Directory = target,
                        ActivatedUtc = DateTimeOffset.UtcNow,
                        PreviousVersion = null
                    }.Write(path);
                    rolledBackTo = target;
                    return true;
                }

                try
                {
                    // With no usable target, the pointer is removed and true is returned with
                    // rolledBackTo still null, which distinguishes clearing from restoring a
                    // version.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (IOException)
                {
                    // If the delete fails, the pointer keeps naming the failed version and the
                    // caller sees false.
                    return false;
                }

                return true;
            }
        }
    }

    /// <summary>
    /// The lock is "&lt;pointer path&gt;.lock" opened with FileShare.None. The returned stream is
    /// the lock, and disposing it releases the lock. The file itself is left on disk.
    /// </summary>
    private FileStream AcquirePointerLock(string kind)
    {
        string path = _paths.PointerPath(kind) + ".lock";
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var start = DateTimeOffset.UtcNow;
        while (true)
        {
            try
            {
                return new FileStream(
                    path,
                    FileMode.OpenOrCreate,
                    FileAccess.ReadWrite,
                    FileShare.None);
            }
            catch (IOException exception)
            {
                // Once the timeout is reached, the last IOException is wrapped so callers can
                // recognize a lock timeout.
                if (DateTimeOffset.UtcNow - start >= _pointerLockTimeout)
                {
                    throw new GenerationPointerLockException(kind, exception);
                }

                Thread.Sleep(PointerLockRetryDelay);
            }
        }
    }

    /// <summary>Keep the active and previous generations named by the pointer plus the newest
    /// other generations; also prune orphaned lease files and stale staging directories.</summary>
    public void Cleanup(string kind)
    {
        // Any exception ends the remaining cleanup silently.
        try
        {
            // Read without the pointer locks; if the pointer is missing or unreadable, nothing is
            // kept by name and only the retention count protects generations.
            var pointer = ActivePointer.TryRead(_paths.PointerPath(kind), out _);
            // Any kind other than "supervisor" uses the application generations root.
            string root = kind == "supervisor" ? _paths.SupervisorGenerations : _paths.AppGenerations;
            if (Directory.Exists(root))
            {
                // Names are matched case-insensitively against directory names.
                var keep = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                if (pointer?.Version is { Length: > 0 })
                {
                    keep.Add(pointer.Version);
                }

                if (pointer?.PreviousVersion is { Length: > 0 })
                {
                    keep.Add(pointer.PreviousVersion);
                }

                // For example, with 1.3 and 1.2 kept and other generations 1.0, 1.1 and 1.4
                // created in that order, the ordering gives 1.4, 1.1, 1.0, and skipping 2 leaves
                // only 1.0 as a deletion candidate. ToArray fixes the list before any deletion.
                foreach (var directory in Directory.GetDirectories(root).Select(d => new DirectoryInfo(d))
                             .Where(d => !keep.Contains(d.Name))
                             .OrderByDescending(d => d.CreationTimeUtc).Skip(RetainedGenerationLimit).ToArray())
                {
                    bool deleted = false;
                    // Fails, and yields null, while any AcquireGenerationLease handle on this
                    // version is open.
                    using (var cleanupLease = TryAcquireCleanupLease(kind, directory.Name))
                    {
                        if (cleanupLease is null)
                        {
                            // A deploy still holds a lease on this generation.
                            continue;
                        }
                        try
                        {
                            // Deleted while the lease is held exclusively; a deploy that was
                            // waiting then finds the directory gone and gets
                            // DirectoryNotFoundException.
                            directory.Delete(recursive: true);
                            deleted = true;
                        }
                        catch (Exception)
                        {
                            // A live child or another process is keeping the generation open.
                        }
                    }

                    // The lease file is removed only after the using block has closed the handle;
                    // if this delete fails, PruneOrphanedLeaseFiles can remove the file on a later
                    // run.
                    if (deleted)
                    {
                        try
                        {
                            File.Delete(GenerationLeasePath(kind, directory.Name));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Runs on every cleanup, including when no generation was deleted.
                PruneOrphanedLeaseFiles(kind);
            }
            if (Directory.Exists(_paths.Staging))
            {
                // Staging directories created more than one day ago are removed, and a failure on
                // one directory does not stop the rest.
                var cutoff = DateTime.UtcNow.AddDays(-1);
                foreach (var directory in Directory.GetDirectories(_paths.Staging))
                {
                    var info = new DirectoryInfo(directory);
                    if (info.CreationTimeUtc < cutoff)
                    {
                        try { info.Delete(recursive: true); } catch (Exception) { }
                    }
                }
            }
        }
        catch
        {
            // Cleanup must never affect the active child or rollback.
        }
    }

    /// <summary>
    /// Removes lease files under leases/&lt;kind&gt; whose generation directory no longer exists.
    /// </summary>
    private void PruneOrphanedLeaseFiles(string kind)
    {
        string leaseRoot = Path.Combine(_paths.Root, "leases", kind);
        if (!Directory.Exists(leaseRoot))
        {
            return;
        }

        foreach (string leaseFile in Directory.GetFiles(leaseRoot, "*.lock"))
        {
            // The file name without ".lock" is the version.
            string version = Path.GetFileNameWithoutExtension(leaseFile);
            if (Directory.Exists(_paths.GenerationDirectory(kind, version)))
            {
                continue;
            }

            // Skipped while any lease handle on the file is open.
            using (var confirmation = TryAcquireCleanupLease(kind, version))
            {
                if (confirmation is null)
                {
                    continue;
                }

                // Re-check inside the exclusive lease: if a racing deploy created that generation,
                // leave its lock untouched.
                if (Directory.Exists(_paths.GenerationDirectory(kind, version)))
                {
                    continue;
                }
            }

            // The delete happens after the exclusive handle is closed.
            try
            {
                File.Delete(leaseFile);
            }
            catch (Exception)
            {
                // A racing deploy may still be acquiring this generation.
            }
        }
    }

    /// <summary>
    /// Maps "supervisor" to its own folder and every other kind to "application", giving
    /// leases/&lt;folder&gt;/&lt;version&gt;.lock under the root.
    /// </summary>
    private string GenerationLeasePath(string kind, string version)
    {
        string kindFolder = kind == "supervisor" ? "supervisor" : "application";
        return Path.Combine(_paths.Root, "leases", kindFolder, version + ".lock");
    }

    /// <summary>
    /// Creates the lease file if it is absent and returns null instead of throwing when any handle
    /// already has it open.
    /// </summary>
    private FileStream? TryAcquireCleanupLease(string kind, string version)
    {
        try
        {
            string leasePath = GenerationLeasePath(kind, version);
            Directory.CreateDirectory(Path.GetDirectoryName(leasePath)!);
            return new FileStream(
                leasePath,
                FileMode.OpenOrCreate,
                FileAccess.ReadWrite,
                FileShare.None);
        }
        catch (IOException)
        {
            return null;
        }
    }
}

/// <summary>
/// Derives from IOException, so code that catches IOException, such as TryRollback, also catches
/// lock timeouts.
/// </summary>
public sealed class GenerationPointerLockException : IOException
{
    public GenerationPointerLockException(string kind, Exception innerException)
        : base($"Timed out acquiring generation pointer lock for {kind}", innerException)
    {
    }
}
