using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Serializes all decision/present work behind one gate and lets exactly one
/// attempt per load be scheduled; duplicate notifications for a load that is
/// still scheduled are dropped. The load identity and this gate are the
/// double-booking guard.
/// </summary>
public sealed class ProactiveCareLoadCoordinator
{
    private readonly SemaphoreSlim _gate = new(1, 1);
    private readonly object _sync = new();
    private readonly HashSet<string> _scheduled = new(StringComparer.Ordinal);

    /// <summary>
    /// Runs <paramref name="action"/> under the coordinator gate for this load.
    /// Returns <c>false</c> when the load is already terminal or another
    /// notification for the same load is still waiting on the gate. Otherwise
    /// returns the result of the action.
    /// </summary>
    public async Task<bool> RunAsync(PatientLoadTrace load, Func<Task<bool>> action)
    {
        lock (_sync)
        {
            if (load.IsTerminal)
            {
                return false;
            }

            // The load is marked scheduled before waiting, so a second notification for the same
            // LoadId returns false at once.
            if (!_scheduled.Add(load.LoadId))
            {
                load.Progress("duplicate_notification");
                return false;
            }
        }

        load.Progress("awaiting_active_attempt");
        await _gate.WaitAsync();
        try
        {
            // Checked again because the load may have completed while waiting on the gate.
            if (load.IsTerminal)
            {
                return false;
            }

            return await action();
        }
        catch (OperationCanceledException)
        {
            // Any cancellation, not only one tied to a token, closes the load as cancelled.
            load.Complete("cancelled", "context_changed");
            return false;
        }
        catch
        {
            load.Complete("failed", "unexpected_failure");
            throw;
        }
        finally
        {
            lock (_sync)
            {
                // The load is unscheduled before the gate is released, so a later notification for
                // it can queue again.
                _scheduled.Remove(load.LoadId);
            }

            _gate.Release();
        }
    }
}
