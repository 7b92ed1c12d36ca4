using System.ComponentModel;
using System.Windows;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>
/// Opens, finds and closes the program's windows. Windows are tracked in the order they were
/// added; the last one still open is the active one.
/// </summary>
public interface IWindowService
{
    /// <summary>A multi-window flow (notes recording, transcription) is running.</summary>
    bool InFlow { get; set; }
    bool IsRecording { get; set; }

    void AddWindow<T>(T window, bool isPartOfFlow = false) where T : Window;
    /// <summary>
    /// Shows a window of type <typeparamref name="T"/> from the container. Unless
    /// <paramref name="forceNew"/>, an open one is brought forward instead of opening another;
    /// unless <paramref name="overrideParent"/>, it is owned by the active window.
    /// </summary>
    void ShowWindow<T>(bool forceNew = false, bool overrideParent = false, bool showModal = false) where T : Window;
    void ShowWindowInside<TParent, TChild>(bool isModal = false) where TParent : Window where TChild : Window;
    void ShowWindowLeftOfParent<TParent, TChild>(bool isModal = false, bool isPartOfFlow = false, double leftOffset = 0, double topOffset = 0)
        where TParent : Window where TChild : Window;
    T? GetWindow<T>() where T : Window;
    Window? GetActiveWindow();
    bool WindowIsOpen<T>() where T : Window;
    int WindowCount();
    void CloseWindow<T>() where T : Window;
    /// <summary>Closes the active window.</summary>
    void CloseWindow();
    void AddClosingEvent<T>(CancelEventHandler handler) where T : Window;
    void UnHideWindows();
}
