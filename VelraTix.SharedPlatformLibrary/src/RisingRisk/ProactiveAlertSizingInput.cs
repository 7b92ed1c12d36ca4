namespace VelraTix.SharedPlatformLibrary.RisingRisk;

using System.Runtime.CompilerServices;

/// <summary>Axis-aligned rectangle in desktop (screen) coordinates, device-independent pixels.</summary>
public readonly record struct SizingRect(double Left, double Top, double Width, double Height)
{
    /// <summary>Right edge on screen.</summary>
    public double Right => Left + Width;

    /// <summary>Bottom edge on screen.</summary>
    public double Bottom => Top + Height;
}

/// <summary>Everything that decides where the floating alert window is placed and how big it is.</summary>
/// <param name="WorkArea">Usable desktop of the monitor the widget is on.</param>
/// <param name="Widget">Where the 119x62 widget currently occupies the screen.</param>
/// <param name="PanelOpen">Whether the alerts panel is showing.</param>
/// <param name="ContentHeight">
/// Natural height of the expanded content (title bar + alerts panel) measured by the layout.
/// </param>
/// <param name="UserWidth">Width the user last dragged the window to, if any.</param>
/// <param name="UserHeight">Height the user last dragged the window to, if any.</param>
public sealed record ProactiveAlertSizingInput(
    SizingRect WorkArea,
    SizingRect Widget,
    bool PanelOpen,
    double? ContentHeight,
    double? UserWidth = null,
    double? UserHeight = null);
