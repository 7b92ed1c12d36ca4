using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Models;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>Joins the external-referral window to the web view: completion, cancellation and quick-fill answers.</summary>
public interface IExternalReferralCoordinator
{
    event EventHandler<ExternalReferralCompletedEventArgs>? Completed;
    event EventHandler<ExternalReferralCancelledEventArgs>? Cancelled;
    event EventHandler<QuickFillRequestedEventArgs>? QuickFillRequested;

    void NotifyCompleted(Listing listing);
    void NotifyCancelled(Listing listing);
    Task<QuickFillResponse?> RequestQuickFillAsync(QuickFillRequest request, CancellationToken cancellationToken);
    void DeliverQuickFillAnswers(string requestId, QuickFillResponse? response);
    void DeliverQuickFillError(string requestId, string error);
}
