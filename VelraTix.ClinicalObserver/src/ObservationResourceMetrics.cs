/*
 * Reads resource-use figures for the current process: private memory, managed heap size, and the
 * number of GDI objects it holds, the last through the Win32 GetGuiResources call.
 * Snapshot.Capture gathers all three together, refreshing the process first so the memory figure
 * is current.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VelraTix.ClinicalObserver.Internal;

internal static class ObservationResourceMetrics
{
    /// <summary>
    /// Flag passed to GetGuiResources to ask for the GDI object count instead of the USER object
    /// count.
    /// </summary>
    private const uint GrGdiObjects = 0;

    [DllImport("user32.dll", SetLastError = true)]
    private static extern int GetGuiResources(nint hProcess, uint uiFlags);

    internal static int GetGdiObjectCount()
    {
        using var process = Process.GetCurrentProcess();
        return GetGdiObjectCount(process.Handle);
    }

    private static int GetGdiObjectCount(nint processHandle)
    {
        return GetGuiResources(processHandle, GrGdiObjects);
    }

    internal readonly record struct Snapshot(
        long PrivateMemoryBytes,
        long ManagedHeapBytes,
        int GdiObjectCount)
    {
        public static Snapshot Capture()
        {
            using var process = Process.GetCurrentProcess();
            process.Refresh();
            return new Snapshot(
                process.PrivateMemorySize64,
                GC.GetTotalMemory(forceFullCollection: false),
                GetGdiObjectCount(process.Handle));
        }
    }
}
