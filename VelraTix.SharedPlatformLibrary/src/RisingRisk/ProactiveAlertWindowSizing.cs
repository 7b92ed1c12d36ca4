using System;
using System.Text.Json;
using System.Windows;

namespace VelraTix.SharedPlatformLibrary.RisingRisk;

/// <summary>
/// Immutable placement produced by <see cref="ProactiveAlertWindowSizing.Compute"/>.
///
/// The raw pieces (flip decision, resolved min/max caps) are carried alongside the
/// bounds so the view can persist open-panel overrides with the exact caps that were
/// in effect at drag time.
/// </summary>
public readonly record struct ProactiveAlertPlacement(
    double Left,
    double Top,
    double Width,
    double Height,
    double MinWidth,
    double MinHeight,
    double MaxWidth,
    double MaxHeight,
    bool FlippedRight)
{
    /// <summary>The bounds as a platform-neutral <see cref="SizingRect"/>.</summary>
    public SizingRect Bounds => new(Left, Top, Width, Height);
}

/// <summary>
/// Placement and geometry rules for the proactive alert window.
///
/// Pure: no <c>Window</c>, no <c>SystemParameters</c>, no logging, so it unit-tests
/// without a dispatcher or a live work area.
///
/// - Width is a tier chosen from the work-area width, unless a usable user width is
///   supplied; either way it is clamped to the usable screen width.
/// - Height is the content fit (<see cref="FitHeight"/>), unless a usable user height
///   is supplied; either way it is clamped to the current state's height cap.
/// - Horizontal flip: when the window does not fit to the left of the widget,
///   <see cref="Compute"/> places it to the right of the widget, clamped into the
///   work area.
///
/// Height changes between the collapsed and open states are animated over
/// <see cref="HeightAnimationDuration"/>.
/// </summary>
public static class ProactiveAlertWindowSizing
{
    /// <summary>
    /// Minimum width of the window; also the lower bound used when the work area
    /// is too narrow to fit it inside the screen margins.
    /// </summary>
    public const double MinWidth = 460d;

    /// <summary>
    /// Floor height for usable proactive alert work areas. Shorter work areas yield
    /// to the screen-margin-aware floor in <see cref="Compute"/>.
    /// </summary>
    public const double MinHeight = 360d;

    /// <summary>
    /// Fraction of the work-area height a collapsed proactive alert may use.
    /// </summary>
    public const double CollapsedHeightCapFraction = 0.5d;

    /// <summary>
    /// Fraction of the work-area height an open proactive alert may use, leaving
    /// room for the taskbar and screen edges.
    /// </summary>
    public const double OpenHeightCapFraction = 0.8d;

    /// <summary>
    /// Gap the alert keeps from the Rising Risk widget when anchored beside it.
    /// </summary>
    public const double AnchorGap = 12d;

    /// <summary>
    /// Margin kept between the proactive alert and the screen edges.
    /// </summary>
    public const double ScreenMargin = 16d;

    /// <summary>
    /// Default width on work areas narrower than <see cref="StandardTierMinWorkAreaWidth"/>.
    /// </summary>
    public const double NarrowWidth = 460d;

    /// <summary>
    /// Default width on work areas from <see cref="StandardTierMinWorkAreaWidth"/> up to
    /// <see cref="WideTierMinWorkAreaWidth"/>.
    /// </summary>
    public const double StandardWidth = 520d;

    /// <summary>
    /// Default width on work areas wider than <see cref="WideTierMinWorkAreaWidth"/>.
    /// </summary>
    public const double WideWidth = 560d;

    /// <summary>
    /// Smallest work-area width (logical px) that gets <see cref="StandardWidth"/>.
    /// </summary>
    public const double StandardTierMinWorkAreaWidth = 1400d;

    /// <summary>
    /// Work-area width (logical px) above which <see cref="WideWidth"/> is used.
    /// </summary>
    public const double WideTierMinWorkAreaWidth = 2200d;

    /// <summary>
    /// Message type posted by content webviews to report their content height.
    /// </summary>
    public const string ContentHeightMessageType = "content_height";

    /// <summary>
    /// Duration of the height animation between collapsed and open states.
    /// </summary>
    public static readonly TimeSpan HeightAnimationDuration = TimeSpan.FromMilliseconds(150);

    /// <summary>
    /// Picks the default proactive-alert width for a work-area width.
    /// </summary>
    /// <remarks>
    /// Tier rules:
    /// - Work area below <c>1400</c> logical px: <see cref="NarrowWidth"/> (460).
    /// - At <c>1400</c> up to <c>2200</c>: <see cref="StandardWidth"/> (520).
    /// - Above <c>2200</c>: <see cref="WideWidth"/> (560).
    /// </remarks>
    public static double WidthForWorkArea(double workAreaWidth)
        => workAreaWidth < StandardTierMinWorkAreaWidth
            ? NarrowWidth
            : workAreaWidth > WideTierMinWorkAreaWidth
                ? WideWidth
                : StandardWidth;

    /// <summary>
    /// Maximum alert height for a usable proactive work area.
    /// </summary>
    public static double HeightCap(double workAreaHeight, bool panelOpen)
        => workAreaHeight * (panelOpen ? OpenHeightCapFraction : CollapsedHeightCapFraction);

    /// <summary>
    /// The height target for the current state.
    ///
    /// - <b>Content known</b>: the measured content height, clamped to
    ///   <c>[<see cref="MinHeight"/>, cap]</c>.
    /// - <b>Content unknown and open</b>: the cap.
    /// - <b>Content unknown and collapsed</b>: <see cref="MinHeight"/>.
    /// </summary>
    public static double FitHeight(double workAreaHeight, bool panelOpen, double? contentHeight)
    {
        // The cap is never below MinHeight, so the clamp below always has min ≤ max. For example,
        // a 1000 px work area collapsed gives a cap of 500, and open gives 800.
        var cap = Math.Max(MinHeight, HeightCap(workAreaHeight, panelOpen));
        // A missing, NaN, infinite, zero or negative content height is treated as unknown.
        if (!contentHeight.HasValue || double.IsNaN(contentHeight.Value)
            || double.IsInfinity(contentHeight.Value) || contentHeight.Value <= 0d)
        {
            // The open state reserves the full cap before the content reports its height, while
            // the collapsed state starts small.
            return panelOpen ? cap : MinHeight;
        }

        // Content of 200 px is raised to 360. Content of 900 px on a 1000 px open work area is cut
        // to 800.
        return Math.Clamp(contentHeight.Value, MinHeight, cap);
    }

    /// <summary>
    /// Canonical window bounds for the proactive alert, tiered to the live work area.
    ///
    /// Algorithm:
    ///
    /// 1. <b>Caps.</b> Min is <c>[MinWidth, MinHeight]</c> limited to the usable screen;
    ///    max is the usable screen width and the current state's
    ///    <see cref="HeightCap"/>, limited to the usable screen height.
    /// 2. <b>Width.</b> <c>UserWidth</c> where usable, else <see cref="WidthForWorkArea"/>,
    ///    always clamped to the caps.
    /// 3. <b>Height.</b> <c>UserHeight</c> where usable, else <see cref="FitHeight"/>,
    ///    always clamped to the caps.
    /// 4. <b>Left (flip).</b> <c>widget left − AnchorGap − Width</c>; if that would cross
    ///    the left screen margin, <c>Left</c> is flipped to <c>widget right + AnchorGap</c>.
    ///    Either way <c>Left</c> is then clamped into the work area. The flip decision is
    ///    reported in <see cref="ProactiveAlertPlacement.FlippedRight"/>.
    /// 5. <b>Top.</b> <c>widget bottom − Height</c>, clamped into the work area.
    /// </summary>
    public static ProactiveAlertPlacement Compute(ProactiveAlertSizingInput input)
    {
        SizingRect workArea = input.WorkArea;
        SizingRect widget = input.Widget;

        // Floored at 1 so that a work area narrower than both margins still gives a positive range
        // instead of zero or a negative value.
        var usableWidth = Math.Max(1d, workArea.Width - ScreenMargin * 2d);
        var usableHeight = Math.Max(1d, workArea.Height - ScreenMargin * 2d);

        // The minimum yields to the usable screen, so minWidth never exceeds maxWidth. With a 400
        // px wide work area the usable width is 368, and 368 wins over 460.
        var minWidth = Math.Min(MinWidth, usableWidth);
        var minHeight = Math.Min(MinHeight, usableHeight);

        // Ceiling for the current state — recomputed every call so a workarea switch
        // re-tightens max-height.
        var maxWidth = usableWidth;
        // The cap is floored at minHeight before the usable-height limit so that maxHeight is
        // never below minHeight and Math.Clamp never throws. For example, a 600 px tall collapsed
        // work area gives a cap of 300, which is raised to 360 and stays under the usable 568.
        var maxHeight = Math.Min(Math.Max(minHeight, HeightCap(workArea.Height, input.PanelOpen)), usableHeight);

        // Width: the user's own width wins, otherwise the screen tier; clamped to caps.
        var width = input.UserWidth is { } userWidth && IsUsable(userWidth)
            ? Math.Clamp(userWidth, minWidth, maxWidth)
            : Math.Clamp(WidthForWorkArea(workArea.Width), minWidth, maxWidth);

        // Height: the user's own height wins, otherwise the content fit; clamped to caps.
        var height = input.UserHeight is { } userHeight && IsUsable(userHeight)
            ? Math.Clamp(userHeight, minHeight, maxHeight)
            : Math.Clamp(FitHeight(workArea.Height, input.PanelOpen, input.ContentHeight), minHeight, maxHeight);

        // Place left of the widget; flip to its right when that would leave the work area.
        var top = widget.Bottom - height;
        // Bottom-aligning with the widget comes first, and then the window is placed to the left
        // of it with the anchor gap between them.
        var left = widget.Left - AnchorGap - width;
        var flipped = false;

        // The flip test uses the left margin only. Room on the right side is not checked before
        // flipping.
        if (left < workArea.Left + ScreenMargin)
        {
            left = widget.Right + AnchorGap;
            flipped = true;
        }

        // The upper bound is the right margin minus the width, so a flipped window that would
        // spill off the right edge is pulled back left. It may then overlap the widget. With a 400
        // px work area the usable width is 368, so the width is 368 and the range is [16, 16],
        // which pins Left to 16.
        left = ClampToRange(left, workArea.Left + ScreenMargin, workArea.Right - ScreenMargin - width);
        // Top is clamped the same way. A widget near the top edge pushes the window down, so its
        // bottom may then sit below the widget's bottom.
        top = ClampToRange(top, workArea.Top + ScreenMargin, workArea.Bottom - ScreenMargin - height);

        return new ProactiveAlertPlacement(left, top, width, height, minWidth, minHeight, maxWidth, maxHeight, flipped);
    }

    /// <summary>
    /// Reads <c>payload.height</c> from a message a content webview posted to its host,
    /// if present. The height may be a number or a numeric string (invariant culture);
    /// it is only accepted when it is a positive, finite number.
    /// </summary>
    public static bool TryParseContentHeight(JsonElement root, out double height)
    {
        // The out value is set to 0 first so that every false return leaves a defined value.
        height = 0d;
        if (root.ValueKind != JsonValueKind.Object
            || !root.TryGetProperty("payload", out var payload)
            || payload.ValueKind != JsonValueKind.Object
            || !payload.TryGetProperty("height", out var heightElement))
        {
            return false;
        }

        double value;
        switch (heightElement.ValueKind)
        {
            // Numeric strings are parsed with the invariant culture, so "512.5" is read the same
            // way whatever the machine's locale is.
            case JsonValueKind.String when double.TryParse(
                heightElement.GetString(),
                System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture,
                out value):
                break;
            // TryGetDouble fails on numbers that cannot be represented, and such values fall
            // through as false.
            case JsonValueKind.Number when heightElement.TryGetDouble(out value):
                break;
            default:
                return false;
        }

        // Zero, negative and non-finite parsed values are rejected, and height stays 0.
        if (!IsUsable(value))
        {
            return false;
        }

        height = value;
        return true;
    }

    /// <summary>
    /// A window dimension is only usable when it is a positive, finite number. This
    /// rejects <c>double.NaN</c> / <c>Infinity</c> / zero / negative values that a bad
    /// screen-size read or a corrupt saved size could otherwise inject as
    /// <c>UserWidth</c>/<c>UserHeight</c>.
    /// </summary>
    private static bool IsUsable(double value)
        => !double.IsNaN(value) && !double.IsInfinity(value) && value > 0d;

    /// <summary>
    /// Clamps <paramref name="value"/> into <c>[<paramref name="min"/>,
    /// <paramref name="max"/>]</c>, tolerating an inverted range.
    ///
    /// A tiny work area can make <c>min &gt; max</c>. Rather than throwing, an inverted
    /// range pins to <paramref name="min"/>.
    /// </summary>
    private static double ClampToRange(double value, double min, double max)
        => max < min ? min : Math.Clamp(value, min, max);
}
