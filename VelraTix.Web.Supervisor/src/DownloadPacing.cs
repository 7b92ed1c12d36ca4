/*
 * Spreads update downloads over time and throttles their bandwidth. SlotFor maps a machine, kind
 * and version to a fixed offset inside a window. Schedule records when each kind and version was
 * first seen and reports it due once that offset has elapsed. InitialDelay picks a random start
 * delay, and CopyCappedAsync copies a stream at no more than a given byte rate.
 */
using System.Buffers;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace VelraTix.Web.Supervisor;

internal static class DownloadPacing
{
    public const int MaxBytesPerSecond = 512 * 1024;
    public static readonly TimeSpan SpreadWindow = TimeSpan.FromMinutes(30);
    public static readonly TimeSpan MinInitialDelay = TimeSpan.FromMinutes(2);
    public static readonly TimeSpan MaxInitialDelay = TimeSpan.FromMinutes(20);
    public static readonly TimeSpan DownloadBudget = TimeSpan.FromMinutes(90);

    public static TimeSpan SlotFor(
        string machineName,
        string kind,
        string version,
        TimeSpan window)
    {
        if (window <= TimeSpan.Zero)
        {
            return TimeSpan.Zero;
        }

        // The first eight bytes of the SHA-256 hash, read in machine byte order, are reduced
        // modulo the window's whole seconds. A 30-minute window gives a slot from 0 to 1799
        // seconds, and a window under one second gives a slot of 0.
        var bytes = SHA256.HashData(Encoding.UTF8.GetBytes($"{machineName}\n{kind}\n{version}"));
        var slot = BitConverter.ToUInt64(bytes, 0) % (ulong)Math.Max(
            1,
            (long)window.TotalSeconds);
        return TimeSpan.FromSeconds(slot);
    }

    public static TimeSpan InitialDelay(Random random)
    {
        // The spread is 18 minutes, so with NextDouble returning 0.5 the delay is 2 + 9 = 11
        // minutes. The result always falls in [2, 20) minutes.
        var spreadMilliseconds = (MaxInitialDelay - MinInitialDelay).TotalMilliseconds;
        return MinInitialDelay
            + TimeSpan.FromMilliseconds(random.NextDouble() * spreadMilliseconds);
    }

    public static async Task CopyCappedAsync(
        Stream source,
        Stream destination,
        int maxBytesPerSecond,
        CancellationToken cancellationToken,
        Func<TimeSpan, CancellationToken, Task>? delay = null)
    {
        delay ??= Task.Delay;
        // Rent may return a larger array, so buffer.Length is used as the read size.
        var buffer = ArrayPool<byte>.Shared.Rent(64 * 1024);
        try
        {
            var clock = Stopwatch.StartNew();
            long total = 0;
            int read;
            while ((read = await source.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)
                .ConfigureAwait(false)) > 0)
            {
                await destination.WriteAsync(buffer.AsMemory(0, read), cancellationToken).ConfigureAwait(false);
                total += read;
                // Pacing is measured against the running total, not per chunk. At 512 KiB/s, 1 MiB
                // should take 2 s, so if 1.5 s have elapsed the copy waits 0.5 s. A copy that fell
                // behind runs without waiting until it is back on schedule.
                var expectedElapsed = TimeSpan.FromSeconds(total / (double)maxBytesPerSecond);
                var wait = expectedElapsed - clock.Elapsed;
                // Waits of 20 ms or less are skipped.
                if (wait > TimeSpan.FromMilliseconds(20))
                {
                    await delay(wait, cancellationToken).ConfigureAwait(false);
                }
            }
        }
        finally
        {
            ArrayPool<byte>.Shared.Return(buffer);
        }
    }

    internal sealed class Schedule
    {
        private readonly Func<TimeSpan> _elapsed;
        private readonly string _machineName;
        private readonly Dictionary<string, TimeSpan> _firstSeen = new(StringComparer.Ordinal);
        private readonly TimeSpan _window;

        public Schedule(string machineName, TimeSpan window, Func<TimeSpan>? elapsed = null)
        {
            _machineName = machineName;
            _window = window;
            if (elapsed is null)
            {
                var clock = Stopwatch.StartNew();
                elapsed = () => clock.Elapsed;
            }

            _elapsed = elapsed;
        }

        public bool IsDue(string kind, string version)
        {
            // The first call for a key stores the current time, so it reports due only if the slot
            // is zero.
            var key = kind + "\n" + version;
            var now = _elapsed();
            if (!_firstSeen.TryGetValue(key, out var first))
            {
                first = now;
                _firstSeen[key] = first;
            }

            // Later calls compare the time since first sight with the same deterministic slot. The
            // elapsed clock defaults to a stopwatch started when the Schedule is constructed.
            return now - first >= SlotFor(_machineName, kind, version, _window);
        }
    }
}
