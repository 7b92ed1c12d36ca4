/*
 * Wraps an ITrayNotificationService with fixed messages for an update run: construction shows the
 * icon, ShowChecking and ShowUpdateFound change its tip, the latter also raising a balloon naming
 * the target version, and Dispose disposes the wrapped service.
 */
namespace VelraTix.SharedPlatformLibrary.Notifications;

public sealed class UpdateNotificationService : IDisposable
{
    private readonly ITrayNotificationService _tray;

    public UpdateNotificationService(ITrayNotificationService tray)
    {
        _tray = tray;
        _tray.ShowTip("VelraTix"); // Show tray icon for the duration of the update process
    }

    public void ShowChecking() => _tray.ShowTip("VelraTix — Checking for updates...");

    public void ShowUpdateFound(string toVersion)
    {
        _tray.ShowTip("VelraTix — Update found, closing to install...");
        _tray.ShowBalloon("VelraTix — Update found", $"Version {toVersion} is available. VelraTix will close now and restart after the update.");
    }

    public void Hide() => _tray.Hide();

    public void Dispose() => _tray.Dispose();
}
