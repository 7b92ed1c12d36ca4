using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// In-process seam between an external-consultant referral Save/Cancel and the embedded
/// set-up WebView. Quick Fill requests are raised as events and answered through
/// <see cref="DeliverQuickFillAnswers"/> or <see cref="DeliverQuickFillError"/>.
/// </summary>
public class ExternalReferralCoordinator : IExternalReferralCoordinator
{
    /// <summary>Raised when the user finishes set-up.</summary>
    public event EventHandler<ExternalReferralCompletedEventArgs>? Completed;

    /// <summary>Raised when the user cancels set-up.</summary>
    public event EventHandler<ExternalReferralCancelledEventArgs>? Cancelled;

    /// <summary>
    /// Raised when a Quick Fill is requested. Carries a unique request id and the request;
    /// the answer is delivered back under that id.
    /// </summary>
    public event EventHandler<QuickFillRequestedEventArgs>? QuickFillRequested;

    /// <summary>
    /// Pending Quick Fill requests awaiting a response. Cancel a pending request via CancellationToken.
    /// </summary>
    private readonly ConcurrentDictionary<string, TaskCompletionSource<QuickFillResponse>> _pendingQuickFill = new();

    public void NotifyCompleted(Listing listing)
    {
        // Handlers run synchronously on the caller's thread. With no subscribers, nothing happens.
        Completed?.Invoke(this, new ExternalReferralCompletedEventArgs(listing));
    }

    public void NotifyCancelled(Listing listing)
    {
        Cancelled?.Invoke(this, new ExternalReferralCancelledEventArgs(listing));
    }

    public Task<QuickFillResponse?> RequestQuickFillAsync(QuickFillRequest request, CancellationToken cancellationToken)
    {
        // A fresh id per request lets several requests be pending at once, with each answer
        // matched by its id.
        var requestId = Guid.NewGuid().ToString();
        var tcs = new TaskCompletionSource<QuickFillResponse?>(TaskCreationOptions.RunContinuationsAsynchronously);
        // The entry is stored before the event is raised, so a handler that answers synchronously
        // still finds it.
        _pendingQuickFill[requestId] = tcs;

        // If the token is already cancelled, Register runs the callback at once, so the task is
        // cancelled before the event is raised.
        var registration = cancellationToken.Register(() =>
        {
            if (_pendingQuickFill.TryRemove(requestId, out var cancelledTcs))
                cancelledTcs.TrySetCanceled(cancellationToken);
        });

        // The registration is disposed once the task ends by any path, so the token stops holding
        // the callback.
        _ = tcs.Task.ContinueWith(
            _ => registration.Dispose(),
            TaskScheduler.Default);

        // With no subscriber, the task stays pending until it is answered, fails or is cancelled.
        QuickFillRequested?.Invoke(this, new QuickFillRequestedEventArgs(requestId, request));

        return tcs.Task;
    }

    public void DeliverQuickFillAnswers(string requestId, QuickFillResponse? response)
    {
        // TryRemove lets the first of answer, error or cancellation win. Later deliveries and
        // unknown ids are ignored.
        if (_pendingQuickFill.TryRemove(requestId, out var tcs))
            tcs.TrySetResult(response);
    }

    public void DeliverQuickFillError(string requestId, string error)
    {
        if (_pendingQuickFill.TryRemove(requestId, out var tcs))
            tcs.TrySetException(new InvalidOperationException(error));
    }
}

public class ExternalReferralCompletedEventArgs(Listing listing) : EventArgs
{
    public Listing Listing { get; } = listing;
}

public class ExternalReferralCancelledEventArgs(Listing listing) : EventArgs
{
    public Listing Listing { get; } = listing;
}
