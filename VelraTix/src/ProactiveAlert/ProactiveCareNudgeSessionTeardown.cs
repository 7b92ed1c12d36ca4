/*
 * Turns session manager events into string triggers passed to the supplied drop callback. Login
 * and organisation changes go through TriggerFor, which maps only user or organisation change and
 * discard reasons to the security-context trigger. A session clear sends the session-cleared
 * trigger every time. Dispose sets a flag and unsubscribes, and both handlers check that flag, so
 * events that reach them after disposal do nothing.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.SessionManager.Interface;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Release ownership when the authenticated context that created Proactive
/// Care nudges is replaced or cleared.
///
/// Security-context changes and session clears are terminal.
/// </summary>
internal sealed class ProactiveCareNudgeSessionTeardown : IDisposable
{
    public const string SecurityContextChangedTrigger = "security_context_changed";
    public const string SessionClearedTrigger = "session_cleared";
    public const string ClinicalServiceChangedTrigger = "clinical_service_changed";
    public const string WindowClosedTrigger = "window_closed";

    private readonly ISessionManager _sessionManager;
    private readonly Action<string> _drop;
    private bool _disposed;

    public ProactiveCareNudgeSessionTeardown(
        ISessionManager sessionManager,
        Action<string> drop)
    {
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
        _drop = drop ?? throw new ArgumentNullException(nameof(drop));

        // Both identity events share one handler; the event's ChangeReason, not which event fired,
        // decides whether anything is dropped.
        _sessionManager.UserLoginChanged += OnSessionChanged;
        _sessionManager.OrganisationChanged += OnSessionChanged;
        _sessionManager.SessionCleared += OnSessionCleared;
    }

    /// <summary>
    /// Only session-identity changes destroy every visible nudge; any other
    /// change reason yields no trigger.
    /// </summary>
    public static string? TriggerFor(SessionChangeReason reason) =>
        reason is SessionChangeReason.UserChanged
               or SessionChangeReason.UserDiscarded
               or SessionChangeReason.OrganizationChanged
               or SessionChangeReason.OrganizationDiscarded
            ? SecurityContextChangedTrigger
            : null;

    private void OnSessionChanged(object? sender, SessionChangeEventArgs e)
    {
        // Keeps a disposed instance from calling _drop even if an event still reaches this
        // handler.
        if (_disposed)
        {
            return;
        }

        var trigger = TriggerFor(e.ChangeReason);
        // A null trigger means the reason is not a user or organisation change or discard, so the
        // nudges stay.
        if (trigger is not null)
        {
            _drop(trigger);
        }
    }

    private void OnSessionCleared(object? sender, EventArgs e)
    {
        if (!_disposed)
        {
            _drop(SessionClearedTrigger);
        }
    }

    public void Dispose()
    {
        // Makes Dispose idempotent, so the handlers are unsubscribed only once.
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        _sessionManager.UserLoginChanged -= OnSessionChanged;
        _sessionManager.OrganisationChanged -= OnSessionChanged;
        _sessionManager.SessionCleared -= OnSessionCleared;
    }
}
