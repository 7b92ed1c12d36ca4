/*
 * Holds window placement data in a fixed field order for native interop.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace VelraTix.Core.Structs;

/// <summary>
/// Sequential layout keeps the fields in declared order, which native interop relies on.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct WindowPlacement
{
    public int length;
    public int flags;
    public int showCmd;     // e.g. 1 = normal, 3 = maximized, 6 = minimized
    public Point ptMinPosition;
    public Point ptMaxPosition;
    public Rectangle rcNormalPosition;
}
