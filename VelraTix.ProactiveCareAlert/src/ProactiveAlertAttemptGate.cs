namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Prevents overlapping model calls for the same patient identity while
/// preserving the refresh-and-replace behaviour of the inbox.
/// </summary>
public sealed class ProactiveAlertAttemptGate
{
    private readonly object _sync = new();
    private readonly Dictionary<PatientIdentity, Reservation> _active = [];

    /// <summary>
    /// Returns null for an unresolvable identity or when another reservation already holds the
    /// identity and force is false.
    /// </summary>
    public Reservation? TryReserve(PatientIdentity identity, bool force = false)
        => TryReserveForOwner(identity, null, force).Reservation;

    /// <summary>
    /// Reserves an identity, cancelling any existing owner when forced. The
    /// caller can distinguish a duplicate evaluation of the same patient from
    /// a genuine overlap between two different owners.
    /// </summary>
    public ReservationAttempt TryReserveForOwner(
        PatientIdentity identity,
        string? ownerId,
        bool force = false)
    {
        // An unresolvable identity is never reserved; default gives a null reservation and no
        // duplicate flag.
        if (identity.Kind == PatientIdKind.None)
            return default;

        Reservation? superseded = null;
        Reservation reservation;
        lock (_sync)
        {
            if (_active.TryGetValue(identity, out var active))
            {
                if (!force)
                    return new ReservationAttempt(null, string.Equals(active.OwnerId, ownerId, StringComparison.Ordinal));

                // The old lease is replaced in the map here but cancelled only after the lock is
                // released, so its token callbacks never run while _sync is held.
                superseded = active;
            }

            reservation = new Reservation(identity, ownerId);
            _active[identity] = reservation;
        }

        superseded?.Cancel();
        return new ReservationAttempt(reservation, false);
    }

    /// <summary>
    /// Cancels every active safety-net reservation. Manual actions use this
    /// as a coarse but safe guard because their current UI context does not
    /// necessarily carry the automation identity/owner.
    /// </summary>
    public void CancelActive()
    {
        Reservation[] active;
        lock (_sync)
        {
            // Snapshot and clear under the lock, then cancel outside it, so cancellation callbacks
            // that call Release or TryReserve cannot deadlock.
            active = [.. _active.Values];
            _active.Clear();
        }

        foreach (var reservation in active)
            reservation.Cancel();
    }

    public void Release(Reservation reservation)
    {
        ArgumentNullException.ThrowIfNull(reservation);

        lock (_sync)
        {
            // Only removes the entry if it is still this exact lease; a superseded lease must not
            // evict the one that replaced it.
            if (_active.TryGetValue(reservation.Identity, out var active) &&
                ReferenceEquals(active, reservation))
            {
                _active.Remove(reservation.Identity);
            }
        }

        // Disposed even when the lease was already superseded or cleared, so every reserve path
        // ends with one Release per winner.
        reservation.Dispose();
    }

    /// <summary>
    /// Result of a reservation attempt. Only the reservation winner may start
    /// model work; Save & Next may skip after a same-owner duplicate because the
    /// existing owner will complete and roll the run forward.
    /// </summary>
    public readonly record struct ReservationAttempt(
        Reservation? Reservation,
        bool IsSameOwnerDuplicate);

    /// <summary>
    /// Cancellable lease on one patient identity.
    /// </summary>
    public sealed class Reservation : IDisposable
    {
        private readonly System.Threading.CancellationTokenSource _cancellation = new();
        private int _disposed;

        internal Reservation(PatientIdentity identity, string? ownerId)
        {
            Identity = identity;
            OwnerId = ownerId;
            // Distinct per attempt even when identity and owner repeat, so two reservations of the
            // same patient can be told apart.
            AttemptId = Guid.NewGuid().ToString("N");
        }

        public PatientIdentity Identity { get; }
        public string? OwnerId { get; }
        public string AttemptId { get; }

        public CancellationToken Token => _cancellation.Token;

        internal void Cancel()
        {
            // Cancel may race with Dispose from Release; a disposed source is treated as already
            // finished.
            try { _cancellation.Cancel(); }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            // Interlocked makes Dispose idempotent across threads, so a second Release or Dispose
            // does nothing.
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
                _cancellation.Dispose();
        }
    }
}
