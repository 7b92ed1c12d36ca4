/*
 * Contract a UI host implements to drive the widget, the details, referral and webview windows,
 * and the proactive care progress display. Many members carry default interface bodies that do
 * nothing or return false, null or FlowAssessment.None, so an implementer only has to supply the
 * members without a body. The progress overloads chain downward, each dropping its last flag, so
 * an implementer that overrides only the two-argument form still receives calls made through the
 * other two.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Grpc;
using VelraTix.Core.Models;
using VelraTix.Core.ProactiveCare;
using System;

namespace VelraTix.Core.Interfaces;

public interface IFatController
{
    // Events
    event EventHandler HideWidgetIconsRequested;
    event EventHandler ShowTransitionAnimationRequested;
    event EventHandler CloseTransitionAnimationRequested;
    event EventHandler<SystemSettingsColour> WidgetColourChangeRequested;
    event EventHandler<SystemSettingsSize> WidgetSizeChangeRequested;

    // Referral window methods
    void OpenReferral(object listing, string type, bool open_details_window = true);

    // Details window methods
    void ShowDetailsWindow(Type? viewModelType = null, Listing? listing = null);
    bool IsDetailsWindowOpen { get; }
    void CloseDetailsWindow();
    object? GetDetailsWindow();
    void UpdateDetailsWindowPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth);

    // Widget sizing and colour methods
    void RequestWidgetColourChange(SystemSettingsColour colour)
    {
        // Default empty implementation
    }

    void RequestWidgetSizeChange(SystemSettingsSize size)
    {
        // Default empty implementation
    }

    // VelraTix Webview window methods
    void ShowVelraTixWebView();

    /// <summary>
    /// Defaults to false, so callers see the webview as closed unless the implementer overrides
    /// this.
    /// </summary>
    bool IsVelraTixWebViewOpen => false;
    bool IsVelraTixWebViewHiddenBehindExternalApp => false; // Default implementation
    void CloseVelraTixWebView() { } // Default empty implementation
    /// <summary>
    /// Minimise, maximise and normal have no default body, so every implementer must supply them.
    /// </summary>
    void MinimizeVelraTixWebView();
    void MaximizeVelraTixWebView();
    void NormalVelraTixWebView();
    void DestroyVelraTixWebView() { } // Default empty implementation

    // External Referral WebView window methods
    void ShowExternalReferralWebView(Listing listing);

    bool IsExternalReferralWebViewOpen => false;
    void CloseExternalReferralWebView() { } // Default empty implementation
    void UpdateExternalReferralWebViewPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth) { } // Default empty implementation

    // WebView visibility and focus management
    void NotifyWebViewHiddenBehindExternalApp() { } // Default empty implementation
    void BringVelraTixWebViewToFront() { } // Default empty implementation
    void ActivateVelraTixWebView() { } // Default empty implementation
    void UpdateVelraTixWebViewPosition(double mainWindowTop, double mainWindowLeft, double mainWindowWidth) { } // Default empty implementation

    // Proactive care progress
    void PresentProactiveCareProgress(string loadId, string message) { }
    void PresentProactiveCareProgress(string loadId, string message, bool compact) => PresentProactiveCareProgress(loadId, message);

    /// <summary>
    /// Drops held and forwards to the three-argument overload, which then drops compact, so by
    /// default both flags are ignored.
    /// </summary>
    void PresentProactiveCareProgress(string loadId, string message, bool compact, bool held)
        => PresentProactiveCareProgress(loadId, message, compact);

    void DismissProactiveCareProgress(string loadId) { }

    void DismissAllProactiveCareProgress() { }

    void SetProactiveCareProgressVisible(bool visible) { }

    void PublishProactiveCareProgress(ProactiveCareProgressEvent progress) { }

    /// <summary>
    /// The default returns null, so callers must tolerate a null string.
    /// </summary>
    string PublishProactiveCareNudge(ProactiveCareNudge nudge) => null;

    string PublishProactiveCareDigest(ProactiveCareDigest digest) => null;

    void PublishProactiveCareQueue(int waiting) { }

    /// <summary>
    /// The default accessors discard subscribers, so handlers attached through an implementer
    /// without its own event never run.
    /// </summary>
    event EventHandler<ProactiveCareNudgeOptionSelectedEventArgs> ProactiveCareNudgeOptionSelected
    {
        add { }
        remove { }
    }

    void HandleSessionTrigger(SessionTrigger trigger);

    /// <summary>
    /// The default reports FlowAssessment.None when the implementer does not override it.
    /// </summary>
    FlowAssessment AssessCurrentFlow() => FlowAssessment.None;
}
