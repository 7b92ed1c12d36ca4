using System;
using System.Collections.Generic;

namespace VelraTix.SharedPlatformLibrary.Controls;

/// <summary>
/// Thread-confined, reentrant-safe FIFO used by JoyToast. Callers marshal to the UI thread before
/// using it so pending requests retain the order in which the application requested them.
/// </summary>
internal sealed class JoyToastRequestQueue
{
    private readonly LinkedList<JoyToastRequest> _pending = new();

    internal JoyToastRequest? Current { get; private set; }
    internal int PendingCount => _pending.Count;

    /// <summary>Enqueues a request and returns it when it should be shown immediately.</summary>
    internal JoyToastRequest? Enqueue(JoyToastRequest request)
    {
        // With nothing current the request becomes current at once and is returned for the caller
        // to show.
        if (Current is null)
        {
            Current = request;
            return request;
        }

        _pending.AddLast(request);
        return null;
    }

    /// <summary>True when the supplied request is currently allowed to own the toast.</summary>
    internal bool IsCurrent(Guid id) => Current?.Id == id;

    /// <summary>
    /// Completes the current request and returns the next request, if one exists. Stale close
    /// notifications for an already completed request return null without altering the queue.
    /// </summary>
    internal JoyToastRequest? CompleteCurrent(Guid id)
    {
        // A stale notification for an earlier request returns here so it cannot advance the queue
        // twice.
        if (!IsCurrent(id))
            return null;

        Current = null;
        var next = _pending.First;
        if (next is null)
            return null;

        // The head is promoted so requests are shown strictly in the order they were enqueued.
        _pending.RemoveFirst();
        Current = next.Value;
        return Current;
    }

    /// <summary>Removes a pending request. A current request requires ownership-based dismissal.</summary>
    internal bool Dismiss(Guid id)
    {
        // The current request stays in place here; the caller closes its window and the Closed
        // handler completes it.
        if (IsCurrent(id))
            return true;

        for (var node = _pending.First; node is not null; node = node.Next)
        {
            if (node.Value.Id != id)
                continue;

            _pending.Remove(node);
            // Ids are unique Guids, so the first match is the only one.
            break;
        }

        return false;
    }

    /// <summary>
    /// Removes all pending requests for one owning component. Returns true when the current
    /// request belongs to that channel and must be dismissed immediately.
    /// </summary>
    internal bool DismissChannel(JoyToastChannel channel)
    {
        for (var node = _pending.First; node is not null;)
        {
            // Next is read before removal because a removed node no longer links to the list.
            var next = node.Next;
            if (node.Value.Channel == channel)
                _pending.Remove(node);
            node = next;
        }

        return Current?.Channel == channel;
    }

    /// <summary>
    /// Removes all pending progress requests for one owning component without clearing
    /// confirmations, warnings, or errors queued for that same component.
    /// </summary>
    internal bool DismissProgress(JoyToastChannel channel)
    {
        for (var node = _pending.First; node is not null;)
        {
            var next = node.Next;
            if (node.Value.Channel == channel && node.Value.ShowProgress)
                _pending.Remove(node);
            node = next;
        }

        var current = Current;
        // Non-progress toasts on the same channel keep showing and stay queued.
        return current is not null && current.Channel == channel && current.ShowProgress;
    }

    /// <summary>Removes pending requests without changing the current request.</summary>
    internal void ClearPending() => _pending.Clear();
}
