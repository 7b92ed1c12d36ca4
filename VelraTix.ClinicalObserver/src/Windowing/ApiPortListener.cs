using System.Globalization;
using System.Runtime.InteropServices;

namespace VelraTix.ClinicalObserver.Internal.Windowing;

/// <summary>
/// Finds the process that owns the listener on a local API port (Altatec 8092, SystmOne 40700),
/// so the observer can tell which instance answers the API. Windows reads the TCP owner table
/// (iphlpapi); elsewhere /proc is read.
/// </summary>
internal static class ApiPortListener
{
    private const int AfInet = 2;
    private const int TcpTableOwnerPidListener = 3;

    /// <summary>
    /// The owning pid of the IPv4 listener on <paramref name="port"/>, or null when nothing listens.
    /// </summary>
    public static int? FindOwnerProcessId(int port) =>
        OperatingSystem.IsWindows() ? FindOwnerFromTcpTable(port) : FindOwnerFromProc(port);

    private static int? FindOwnerFromTcpTable(int port)
    {
        var size = 0;
        GetExtendedTcpTable(0, ref size, false, AfInet, TcpTableOwnerPidListener, 0);
        var buffer = Marshal.AllocHGlobal(size);
        try
        {
            if (GetExtendedTcpTable(buffer, ref size, false, AfInet, TcpTableOwnerPidListener, 0) != 0)
                return null;

            // MIB_TCPTABLE_OWNER_PID: a row count, then rows of six DWORDs (state, local address,
            // local port, remote address, remote port, owning pid); ports are in network order.
            var rows = Marshal.ReadInt32(buffer);
            for (var i = 0; i < rows; i++)
            {
                var row = buffer + 4 + i * 24;
                var rawPort = (uint)Marshal.ReadInt32(row, 8);
                var localPort = (int)(((rawPort & 0xFF) << 8) | ((rawPort >> 8) & 0xFF));
                if (localPort == port)
                    return Marshal.ReadInt32(row, 20);
            }
            return null;
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
    }

    private static int? FindOwnerFromProc(int port)
    {
        var inode = FindListenerInode("/proc/net/tcp", port);
        if (inode is null)
            return null;

        var target = $"socket:[{inode}]";
        foreach (var processDirectory in Directory.EnumerateDirectories("/proc"))
        {
            if (!int.TryParse(Path.GetFileName(processDirectory), out var pid))
                continue;
            try
            {
                foreach (var fd in Directory.EnumerateFileSystemEntries(Path.Combine(processDirectory, "fd")))
                {
                    if (new FileInfo(fd).LinkTarget == target)
                        return pid;
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException or IOException)
            {
                // Another user's process, or one that exited during the scan.
            }
        }
        return null;
    }

    /// <summary>
    /// Each /proc/net/tcp row reads "sl local rem st ... uid timeout inode"; local is HEX_IP:HEX_PORT
    /// and state 0A is LISTEN.
    /// </summary>
    private static string? FindListenerInode(string table, int port)
    {
        if (!File.Exists(table))
            return null;

        foreach (var line in File.ReadLines(table).Skip(1))
        {
            var fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 10 || fields[3] != "0A")
                continue;
            var local = fields[1];
            var localPort = int.Parse(local[(local.IndexOf(':') + 1)..], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (localPort == port)
                return fields[9];
        }
        return null;
    }

    [DllImport("iphlpapi.dll", SetLastError = true)]
    private static extern uint GetExtendedTcpTable(nint table, ref int size, bool order, int addressFamily, int tableClass, uint reserved);
}
