/*
 * Holds tracking data for one window: the window, the element and type it came from, a relative
 * position, and two flags.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.SharedPlatformLibrary;

public class WindowInfo
{
    public Window? Window { get; set; }
    public FrameworkElement? AttachedTo { get; set; }
    public Type? OpenedFrom { get; set; }
    public Point RelativePosition { get; set; }

    public bool IsPartOfFlow { get; set; }
    public bool IsRecording { get; set; }


}
