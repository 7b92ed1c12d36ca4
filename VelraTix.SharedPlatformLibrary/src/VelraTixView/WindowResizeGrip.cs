/*
 * Turns a JSON message naming a window edge into a Win32 hit-test code, then starts the system's
 * own resize drag from that edge. HitTestFor reads root.body.edge and returns a code or null;
 * Start takes that code with a window handle and fakes a non-client button press. Pass Start only
 * a non-null result from HitTestFor.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.InteropServices;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal static class WindowResizeGrip
{
    private const int WM_NCLBUTTONDOWN = 0x00A1;

    /// <summary>
    /// Keys compare case-insensitively, so "BottomRight" and "bottomright" both give 17.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, int> HitTests = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
    {
        ["bottomRight"] = 17, // HTBOTTOMRIGHT
        ["bottomLeft"] = 16,  // HTBOTTOMLEFT
        ["right"] = 11,       // HTRIGHT
        ["bottom"] = 15       // HTBOTTOM
    };

    [DllImport("user32.dll")]
    private static extern nint SendMessage(nint hWnd, int msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    private static extern bool ReleaseCapture();

    internal static int? HitTestFor(JsonElement root)
    {
        var body = root.TryGetProperty("body", out var bodyElement) && bodyElement.ValueKind == JsonValueKind.Object
            ? bodyElement
            : default;
        if (body.ValueKind != JsonValueKind.Object
            || !body.TryGetProperty("edge", out var edgeElement)
            || edgeElement.ValueKind == JsonValueKind.Null)
        {
            // A missing or non-object body, or a missing or null edge, falls back to bottom-right,
            // 17.
            return HitTests["bottomRight"];
        }

        // A non-string edge or an unknown name such as "top" gives null.
        return edgeElement.ValueKind == JsonValueKind.String && HitTests.TryGetValue(edgeElement.GetString()!, out var hitTest)
            ? hitTest
            : null;
    }

    internal static void Start(nint hwnd, int hitTest)
    {
        // A zero handle sends nothing.
        if (hwnd == IntPtr.Zero)
        {
            return;
        }

        // Capture is released first so the window's held mouse capture does not block the system's
        // resize loop.
        _ = ReleaseCapture();
        _ = SendMessage(hwnd, WM_NCLBUTTONDOWN, hitTest, 0);
    }
}
