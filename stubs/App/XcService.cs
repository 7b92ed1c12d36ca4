// Stand-in for XcService, a service MainWindow's start-up sweep calls ("xc cache") that is not in
// this tree, nor in any package served. Nothing in this program writes an xc logs cache, so there is
// nothing to clear. Compiled into VelraTix (VelraTix/VelraTix.csproj).
namespace VelraTix.PlatformServices;

public static class XcService
{
    public static void ClearLogsCache()
    {
    }
}
