using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VelraTix.PlatformServices;

/// <summary>
/// Whether an ALTATEC (PrivoFen) patient-access object is registered in the Windows Running Object
/// Table, which is how ALTATEC Web announces a live session. Always false off Windows or when the
/// table cannot be read.
/// </summary>
internal static class RunningObjectTableHelper
{
    [DllImport("ole32.dll")]
    private static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable prot);

    [DllImport("ole32.dll")]
    private static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

    public static bool IsAltatecInRunningObjectTable()
    {
        if (!OperatingSystem.IsWindows())
        {
            return false;
        }

        try
        {
            if (GetRunningObjectTable(0, out var table) != 0 || CreateBindCtx(0, out var context) != 0)
            {
                return false;
            }

            table.EnumRunning(out var monikers);
            var batch = new IMoniker[1];
            while (monikers.Next(1, batch, IntPtr.Zero) == 0)
            {
                batch[0].GetDisplayName(context, null, out var name);
                if (name != null &&
                    (name.Contains("ALTATEC", StringComparison.OrdinalIgnoreCase) ||
                     name.Contains("PrivoFen", StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }
            return false;
        }
        catch (COMException)
        {
            return false;
        }
    }
}
