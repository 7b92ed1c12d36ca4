/*
 * Holds the width, height and optional x/y from a frontend resize message. It also provides
 * helpers to detect a window parked far off screen and to clamp a requested position inside the
 * desktop bounds.
 */
using System;
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The bridge payload for frontend display resize requests.
/// Width and height are required; the coordinates are optional.
/// </summary>
internal readonly record struct WindowResizeRequest(int Width, int Height, int? X, int? Y)
{
    /// <summary>
    /// True only when both coordinates were read, so a lone x without y counts as no position.
    /// </summary>
    internal bool HasPosition => X.HasValue && Y.HasValue;

    internal static WindowResizeRequest Parse(JsonElement body)
    {
        // GetProperty and GetInt32 throw when width or height is absent or not an Int32 number,
        // whereas x and y fall back to null.
        var width = body.GetProperty("width").GetInt32();
        var height = body.GetProperty("height").GetInt32();

        return new WindowResizeRequest(
            width,
            height,
            OptionalInt(body, "x"),
            OptionalInt(body, "y"));
    }

    /// <summary>
    /// Either coordinate at or below -9000 is enough. For example, left -10000 with top 0 gives
    /// true.
    /// </summary>
    internal static bool IsHiddenOffScreen(double left, double top)
            => left <= -9000 || top <= -9000;

    internal static (double Left, double Top) ClampToDesktop(
            int x,
            int y,
            int width,
            int height,
            double desktopLeft,
            double desktopTop,
            double desktopWidth,
            double desktopHeight)
    {
            // With a 1920-wide desktop at 0, x 1800 and width 400, Min gives 1520 and Max keeps
            // 1520. A window wider than the desktop is pinned to desktopLeft.
            var left = Math.Max(desktopLeft, Math.Min(x, desktopLeft + desktopWidth - width));
            var top = Math.Max(desktopTop, Math.Min(y, desktopTop + desktopHeight - height));
            return (left, top);
    }

    /// <summary>
    /// Gives null when the property is missing, is not a number, or is fractional or out of Int32
    /// range.
    /// </summary>
    private static int? OptionalInt(JsonElement body, string name)
            => body.TryGetProperty(name, out var value)
                    && value.ValueKind == JsonValueKind.Number
                    && value.TryGetInt32(out var number)
            ? number
            : null;
}
