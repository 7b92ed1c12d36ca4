/*
 * Lets XAML mark any FrameworkElement as a drag handle for its window through attached properties.
 * Setting EnableDrag hooks the element's mouse-down and Loaded events. Loaded applies DragCursor.
 * Mouse-down is ignored if it lands inside an interactive control; otherwise it moves the window
 * together with its owner chain and the main window, or, when TargetWindowType is set, calls the
 * service's generic DragWindow method for that type. Initialize must run before the first click,
 * because the shared service field is read on every mouse-down.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Application = System.Windows.Application;

namespace VelraTix.SharedPlatformLibrary;

public static class WindowDragHelper
{
    /// <summary>
    /// Shared by every element that uses the helper. It stays null until Initialize is called, and
    /// the click handler throws in that case.
    /// </summary>
    private static IWindowService? _windowService;
    public static readonly DependencyProperty EnableDragProperty =
    DependencyProperty.RegisterAttached(
        "EnableDrag",
        typeof(bool),
        typeof(WindowDragHelper),
        new PropertyMetadata(false, OnEnableDragChanged));

    /// <summary>
    /// No change callback is registered, so a cursor set after the element has loaded is not
    /// applied; the value is copied to Cursor only in OnElementLoaded.
    /// </summary>
    public static readonly DependencyProperty DragCursorProperty =
        DependencyProperty.RegisterAttached(
            "DragCursor",
            typeof(Cursor),
            typeof(WindowDragHelper),
            new PropertyMetadata(Cursors.Arrow));

    /// <summary>
    /// When null, which is the default, a click moves the window group directly; otherwise the type
    /// becomes the generic argument for the service's DragWindow call.
    /// </summary>
    public static readonly DependencyProperty TargetWindowTypeProperty =
    DependencyProperty.RegisterAttached(
        "TargetWindowType",
        typeof(Type),
        typeof(WindowDragHelper),
        new PropertyMetadata(null));

    public static void Initialize(IWindowService windowService)
    {
        _windowService = windowService;
    }

    public static bool GetEnableDrag(DependencyObject obj) => (bool)obj.GetValue(EnableDragProperty);
    public static void SetEnableDrag(DependencyObject obj, bool value) => obj.SetValue(EnableDragProperty, value);

    public static Cursor GetDragCursor(DependencyObject obj) => (Cursor)obj.GetValue(DragCursorProperty);
    public static void SetDragCursor(DependencyObject obj, Cursor value) => obj.SetValue(DragCursorProperty, value);

    public static Type GetTargetWindowType(DependencyObject obj) => (Type)obj.GetValue(TargetWindowTypeProperty);
    public static void SetTargetWindowType(DependencyObject obj, Type value) => obj.SetValue(TargetWindowTypeProperty, value);

    private static void OnEnableDragChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement element)
            return;

        // The property system calls this only when the value actually changes, so setting true
        // twice does not subscribe twice. Elements that are not FrameworkElement are ignored
        // silently.
        if ((bool)e.NewValue)
        {
            element.MouseLeftButtonDown += OnMouseLeftButtonDown;
            element.Loaded += OnElementLoaded;
        }
        else
        {
            element.MouseLeftButtonDown -= OnMouseLeftButtonDown;
            element.Loaded -= OnElementLoaded;
        }
    }

    private static void OnElementLoaded(object? sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement element)
            return;

        // Apply the cursor once the element is loaded
        var cursor = GetDragCursor(element);
        element.Cursor = cursor;
    }

    private static void OnMouseLeftButtonDown(object? sender, MouseButtonEventArgs e)
    {
        if (sender is not FrameworkElement element) return;
        if (_windowService == null)
        {
            throw new InvalidOperationException("WindowDragHelper has not been initialized. Call WindowDragHelper.Initialize() in application startup.");
        }
        // Clicks on text boxes, check boxes, sliders, links and similar controls keep their own
        // behaviour instead of starting a drag.
        if (IsInteractiveControl(e.OriginalSource as DependencyObject)) return;

        var window = Window.GetWindow(element);
        // DragMove needs the left button to still be down, so the click is dropped if the button
        // was already released.
        if (window == null || Mouse.LeftButton != MouseButtonState.Pressed) return;

        var targetType = GetTargetWindowType(element);
        if (targetType == null)
        {
            DragWindowGroup(window);
            return;
        }

        // The method is looked up by name on the runtime type of the service, closed over
        // targetType, then invoked with no arguments. If no such method exists, the click does
        // nothing.
        var method = _windowService.GetType().GetMethod("DragWindow")?.MakeGenericMethod(targetType);
        if (method == null) return;

        method.Invoke(_windowService, null);
    }

    private static bool IsInteractiveControl(DependencyObject? source)
    {
        if (source == null) return false;

        var interactiveTypes = new[] {
        typeof(CheckBox), typeof(RadioButton), typeof(ComboBox),
        typeof(TextBox), typeof(Slider), typeof(System.Windows.Controls.Primitives.Thumb),
        typeof(Hyperlink)
    };

        // The walk goes all the way to the root, not just up to the drag element, so a drag handle
        // placed inside a ComboBox, for example, never drags. Visuals step to their visual-tree
        // parent and content elements to their logical parent, such as a Run inside a Hyperlink;
        // any other kind of node ends the search.
        var current = source;
        while (current != null)
        {
            var currentType = current.GetType();
            if (interactiveTypes.Any(t => t.IsAssignableFrom(currentType)))
                return true;

            if (current is Visual or System.Windows.Media.Media3D.Visual3D)
                current = VisualTreeHelper.GetParent(current);
            else if (current is FrameworkContentElement fce)
                current = fce.Parent;
            else
                break;
        }
        return false;
    }

    private static void DragWindowGroup(Window window)
    {
        if (window == null) return;

        // Only owners follow the drag, not owned windows. The main window is added once even when
        // it is not an owner.
        var others = GetWindowChain(window).Where(w => w != window).ToList();
        var mainWin = Application.Current.MainWindow;
        if (mainWin != null && mainWin != window && !others.Contains(mainWin)) others.Add(mainWin);

        // Cache the starting position so we can map absolute movement perfectly
        var initialWindowLeft = window.Left;
        var initialWindowTop = window.Top;

        // Store the initial position of every other window
        var initialPositions = others.ToDictionary(w => w, w => (w.Left, w.Top));

        // Define handler for clean removal
        EventHandler? locationChangedHandler = null;

        // Positions are recomputed from the cached starting points instead of being added per
        // event, so the offset cannot drift. If the dragged window goes from Left 100 to 130,
        // deltaX is 30 and a window that started at 500 is placed at 530.
        locationChangedHandler = (s, e) =>
        {
            var deltaX = window.Left - initialWindowLeft;
            var deltaY = window.Top - initialWindowTop;

            foreach (var other in others)
            {
                other.Left = initialPositions[other].Left + deltaX;
                other.Top = initialPositions[other].Top + deltaY;
            }
        };

        // Clean up method executed when drag stops
        void RemoveHandlers(object? sender, EventArgs e)
        {
            window.LocationChanged -= locationChangedHandler;
            window.MouseLeftButtonUp -= RemoveHandlers;
            window.LostMouseCapture -= RemoveHandlers;
        }

        // Either button release or capture loss detaches all three subscriptions, so later moves
        // of this window no longer carry the group.
        window.LocationChanged += locationChangedHandler;
        window.MouseLeftButtonUp += RemoveHandlers;
        window.LostMouseCapture += RemoveHandlers; // Captures mouse drags that exit the window bounds

        try
        {
            // WPF's DragMove runs until the button is released. If it throws
            // InvalidOperationException, the handlers are removed at once so the group is not left
            // linked.
            window.DragMove();
        }
        catch (InvalidOperationException)
        {
            RemoveHandlers(null, EventArgs.Empty);
        }
    }

    private static List<Window> GetWindowChain(Window window)
    {
        var windows = new List<Window>();
        // The returned list starts with the window itself, followed by each successive Owner, and
        // ends at the first window that has none.
        var current = window;
        while (current != null)
        {
            windows.Add(current);
            current = current.Owner;
        }
        return windows;
    }
}
