/*
 * Holds short-lived challenges in a static dictionary keyed by challenge string and guarded by one
 * lock, hands each one to subscribed delivery handlers, and lets the target host session consume a
 * delivered challenge once. Publish checks the inputs, then registers a new entry or finds the
 * existing one under the lock. It calls the handlers outside the lock, then marks the entry
 * delivered if the same publication object is still stored. TryConsume succeeds only for a
 * delivered, unconsumed, unexpired entry whose target session matches. Expired entries are purged
 * lazily on each Publish and TryConsume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>
/// Keeps native two-phase workstation-identity challenges available only briefly.
/// </summary>
public static class WorkstationIdentityChallengeRegistry
{
    /// <summary>
    /// Counted from first registration; republishing an existing challenge keeps the original
    /// expiry.
    /// </summary>
    internal static readonly TimeSpan ChallengeTtl = TimeSpan.FromMinutes(2);
    /// <summary>
    /// Checked after expired entries are purged; when full, new challenges are refused, while
    /// stored ones can still be republished.
    /// </summary>
    internal const int Capacity = 100;

    private static readonly object Gate = new();
    private static readonly Dictionary<string, Entry> Challenges = new(StringComparer.Ordinal);

    /// <summary>
    /// A handler returns true to report delivery; one true result among all handlers is enough.
    /// </summary>
    public delegate bool ChallengeDeliveryHandler(ChallengePublication publication);

    public static event ChallengeDeliveryHandler? Published;

    public sealed record ChallengePublication(string RequestId, string TargetHostSessionId, string Challenge);

    public enum PublishResult
    {
        Invalid,
        Undelivered,
        Delivered,
        AlreadyDelivered
    }

    public static PublishResult Publish(string requestId, string targetHostSessionId, string challenge)
        => Publish(requestId, targetHostSessionId, challenge, DateTimeOffset.UtcNow);

    public static bool IsAckEligible(PublishResult result)
        => result is PublishResult.Delivered or PublishResult.AlreadyDelivered;

    public static bool TryConsume(string challenge, string targetHostSessionId)
        => TryConsume(challenge, targetHostSessionId, DateTimeOffset.UtcNow);

    public static bool TryReadBrokerPayload(string body, out ChallengePublication? publication)
    {
        publication = null;
        if (string.IsNullOrWhiteSpace(body))
        {
            return false;
        }

        try
        {
            using var document = JsonDocument.Parse(body);
            var root = document.RootElement;
            // Exactly four properties combined with the four named checks below means any extra or
            // missing field rejects the body.
            if (root.ValueKind != JsonValueKind.Object || root.EnumerateObject().Count() != 4)
            {
                return false;
            }
            if (!root.TryGetProperty("kind", out var kind) || kind.ValueKind != JsonValueKind.String
                || kind.GetString() != "workstation-identity-challenge-v2"
                || !root.TryGetProperty("requestId", out var requestId) || requestId.ValueKind != JsonValueKind.String
                || !root.TryGetProperty("targetHostSessionId", out var targetHost) || targetHost.ValueKind != JsonValueKind.String
                || !root.TryGetProperty("challenge", out var challenge) || challenge.ValueKind != JsonValueKind.String)
            {
                return false;
            }

            // The string ValueKind checks above make these GetString results non-null.
            var value = new ChallengePublication(requestId.GetString()!, targetHost.GetString()!, challenge.GetString()!);
            if (!IsCompact(value.RequestId) || !IsCompact(value.TargetHostSessionId) || !IsCompact(value.Challenge))
            {
                return false;
            }
            publication = value;
            return true;
        }
        catch (JsonException)
        {
            return false;
        }
    }

    internal static PublishResult Publish(string requestId, string targetHostSessionId, string challenge, DateTimeOffset now)
    {
        if (!IsCompact(requestId) || !IsCompact(targetHostSessionId) || !IsCompact(challenge))
        {
            return PublishResult.Invalid;
        }

        ChallengePublication publication;
        lock (Gate)
        {
            // Purging first keeps expired entries from counting toward capacity or matching
            // lookups.
            RemoveExpired(now);
            if (Challenges.TryGetValue(challenge, out var existing))
            {
                // A challenge string already bound to another request or target is rejected rather
                // than overwritten.
                if (existing.Publication.RequestId != requestId
                    || existing.Publication.TargetHostSessionId != targetHostSessionId)
                {
                    return PublishResult.Invalid;
                }
                if (existing.Delivered)
                {
                    return PublishResult.AlreadyDelivered;
                }
                // Delivery is retried with the stored object, so the ReferenceEquals check after
                // delivery still matches.
                publication = existing.Publication;
            }
            else
            {
                if (Challenges.Count >= Capacity)
                {
                    // The challenge is not stored, so a later call can try again once entries
                    // expire.
                    return PublishResult.Undelivered;
                }
                publication = new ChallengePublication(requestId, targetHostSessionId, challenge);
                Challenges.Add(challenge, new Entry(publication, now + ChallengeTtl));
            }
        }

        bool delivered = false;
        // Handlers run outside the lock, and each one is invoked separately so a throwing or
        // false-returning handler does not stop the rest.
        var handlers = Published?.GetInvocationList();
        if (handlers is not null)
        {
            foreach (var handler in handlers)
            {
                try
                {
                    delivered |= ((ChallengeDeliveryHandler)handler)(publication);
                }
                catch
                {
                    // Other subscribers still get their turn; delivery remains unproven.
                }
            }
        }

        if (!delivered)
        {
            // The entry stays stored but undelivered until expiry, so a repeat Publish with the
            // same values retries delivery.
            return PublishResult.Undelivered;
        }

        lock (Gate)
        {
            // If the entry expired and the same challenge was re-registered while handlers ran,
            // the newer entry is a different object and is left unmarked.
            if (Challenges.TryGetValue(challenge, out var entry)
                && ReferenceEquals(entry.Publication, publication))
            {
                entry.Delivered = true;
            }
        }
        return PublishResult.Delivered;
    }

    internal static bool TryConsume(string challenge, string targetHostSessionId, DateTimeOffset now)
    {
        if (!IsCompact(challenge) || !IsCompact(targetHostSessionId))
        {
            return false;
        }
        lock (Gate)
        {
            RemoveExpired(now);
            if (Challenges.TryGetValue(challenge, out var entry)
                && entry.Delivered
                && !entry.Consumed
                && string.Equals(entry.Publication.TargetHostSessionId, targetHostSessionId, StringComparison.Ordinal))
            {
                // The consumed entry stays until expiry, so the same challenge cannot be
                // registered again meanwhile and Publish reports AlreadyDelivered.
                entry.Consumed = true;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For example "ab cd" fails on the space, and a 2049-character value fails on length.
    /// </summary>
    private static bool IsCompact(string value)
        => !string.IsNullOrWhiteSpace(value)
            && value.Length <= 2048
            && !value.Any(char.IsWhiteSpace)
            && !value.Any(char.IsControl);

    /// <summary>
    /// Callers hold Gate; keys are copied with ToArray because the dictionary cannot be changed
    /// while enumerated, and an entry whose ExpiresAt equals now counts as expired.
    /// </summary>
    private static void RemoveExpired(DateTimeOffset now)
    {
        foreach (var key in Challenges.Where(entry => entry.Value.ExpiresAt <= now).Select(entry => entry.Key).ToArray())
        {
            Challenges.Remove(key);
        }
    }

    internal static void ClearForTests()
    {
        lock (Gate)
        {
            Challenges.Clear();
        }
    }

    /// <summary>
    /// Delivered and Consumed are only changed while Gate is held.
    /// </summary>
    private sealed class Entry(ChallengePublication publication, DateTimeOffset expiresAt)
    {
        public ChallengePublication Publication { get; } = publication;
        public DateTimeOffset ExpiresAt { get; } = expiresAt;
        public bool Delivered { get; set; }
        public bool Consumed { get; set; }
    }
}
