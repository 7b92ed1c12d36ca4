using System.ComponentModel;
using System.Windows;
using VelraTix.Core.Enums;

namespace VelraTix.SharedPlatformLibrary;

public class WindowService(IWindowFactory windowFactory) : IWindowService
{
    private readonly List<WindowInfo> _windows = new();

    public bool InFlow { get; set; }
    public bool IsRecording { get; set; }

    public void AddWindow<T>(T window, bool isPartOfFlow = false) where T : Window
    {
        ArgumentNullException.ThrowIfNull(window);
        if (_windows.Any(w => ReferenceEquals(w.Window, window))) return;
        _windows.Add(new WindowInfo { Window = window, OpenedFrom = GetActiveWindow()?.GetType(), IsPartOfFlow = isPartOfFlow, IsRecording = IsRecording });
        // A closed window leaves the list, so the active window is always an open one.
        window.Closed += (_, _) => _windows.RemoveAll(w => ReferenceEquals(w.Window, window));
        if (isPartOfFlow) InFlow = true;
    }

    public void ShowWindow<T>(bool forceNew = false, bool overrideParent = false, bool showModal = false) where T : Window
    {
        if (!forceNew && GetWindow<T>() is { } open)
        {
            if (!open.IsVisible) open.Show();
            open.Activate();
            return;
        }
        var window = Create<T>();
        var parent = GetActiveWindow();
        // overrideParent opens the window on its own, not owned by the active one.
        if (!overrideParent && parent is not null && !ReferenceEquals(parent, window))
        {
            window.Owner = parent;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
        AddWindow(window);
        if (showModal) window.ShowDialog(); else window.Show();
    }

    public void ShowWindowInside<TParent, TChild>(bool isModal = false) where TParent : Window where TChild : Window
    {
        var parent = GetWindow<TParent>();
        var child = Create<TChild>();
        if (parent is not null)
        {
            child.Owner = parent;
            PositionWindowRelativeToElement(child, parent, WindowOpenPosition.Centre, 0, 0);
        }
        AddWindow(child);
        if (isModal) child.ShowDialog(); else child.Show();
    }

    public void ShowWindowLeftOfParent<TParent, TChild>(bool isModal = false, bool isPartOfFlow = false, double leftOffset = 0, double topOffset = 0)
        where TParent : Window where TChild : Window
    {
        var parent = GetWindow<TParent>();
        var child = Create<TChild>();
        if (parent is not null)
        {
            child.Owner = parent;
            PositionWindowRelativeToElement(child, parent, WindowOpenPosition.Left, leftOffset, topOffset);
        }
        AddWindow(child, isPartOfFlow);
        if (isModal) child.ShowDialog(); else child.Show();
    }

    public T? GetWindow<T>() where T : Window
        => _windows.Select(w => w.Window).OfType<T>().LastOrDefault();

    public Window? GetActiveWindow()
        => _windows.Select(w => w.Window).LastOrDefault(w => w is not null && w.IsActive)
           ?? _windows.Select(w => w.Window).LastOrDefault(w => w is not null && w.IsVisible);

    public bool WindowIsOpen<T>() where T : Window => GetWindow<T>() is not null;

    public int WindowCount() => _windows.Count;

    public void CloseWindow<T>() where T : Window
    {
        foreach (var window in _windows.Select(w => w.Window).OfType<T>().ToList())
            window.Close();
        if (!_windows.Any(w => w.IsPartOfFlow)) InFlow = false;
    }

    public void CloseWindow()
    {
        _windows.LastOrDefault()?.Window?.Close();
        if (!_windows.Any(w => w.IsPartOfFlow)) InFlow = false;
    }

    public void AddClosingEvent<T>(CancelEventHandler handler) where T : Window
    {
        var window = GetWindow<T>();
        if (window is not null) window.Closing += handler;
    }

    public void UnHideWindows()
    {
        foreach (var window in _windows.Select(w => w.Window).Where(w => w is not null && !w.IsVisible).ToList())
            window!.Show();
    }

    /// <summary>
    /// Places <paramref name="window"/> against <paramref name="owner"/>: centred on it, or
    /// beside / above / below it, then moved by the offsets.
    /// </summary>
    public static void PositionWindowRelativeToElement(Window window, Window owner, WindowOpenPosition position, double leftOffset, double topOffset)
    {
        ArgumentNullException.ThrowIfNull(window);
        ArgumentNullException.ThrowIfNull(owner);
        window.WindowStartupLocation = WindowStartupLocation.Manual;
        // Before the window is measured its size may be NaN; its design size is used then.
        var width = double.IsNaN(window.Width) ? window.ActualWidth : window.Width;
        var height = double.IsNaN(window.Height) ? window.ActualHeight : window.Height;
        var ownerWidth = owner.ActualWidth > 0 ? owner.ActualWidth : owner.Width;
        var ownerHeight = owner.ActualHeight > 0 ? owner.ActualHeight : owner.Height;
        (double left, double top) = position switch
        {
            WindowOpenPosition.Left => (owner.Left - width, owner.Top),
            WindowOpenPosition.Right => (owner.Left + ownerWidth, owner.Top),
            WindowOpenPosition.Top => (owner.Left + (ownerWidth - width) / 2, owner.Top - height),
            WindowOpenPosition.Bottom => (owner.Left + (ownerWidth - width) / 2, owner.Top + ownerHeight),
            _ => (owner.Left + (ownerWidth - width) / 2, owner.Top + (ownerHeight - height) / 2),
        };
        window.Left = left + leftOffset;
        window.Top = top + topOffset;
    }

    private T Create<T>() where T : Window
    {
        var window = windowFactory.CreateWindow<T>();
        // Windows that take their view model in the constructor already have a DataContext; the
        // factory's naming convention gives one only to those that do not.
        if (window.DataContext is null) windowFactory.ConfigureWindow(window);
        return window;
    }
}
