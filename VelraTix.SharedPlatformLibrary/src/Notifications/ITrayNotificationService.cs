namespace VelraTix.SharedPlatformLibrary.Notifications;

/// <summary>The tray icon's tip and balloon.</summary>
public interface ITrayNotificationService : IDisposable
{
    void ShowTip(string tip);
    void ShowBalloon(string title, string text);
    void Hide();
}
