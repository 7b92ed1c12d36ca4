using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace VelraTix.Core.Helpers;

public static class NetworkHelpers
{
    /// <summary>
    /// The first IPv4 address of an interface that is up and not loopback, or 127.0.0.1 when the
    /// machine has none.
    /// </summary>
    public static string GetLocalIPAddress()
    {
        try
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return (address ?? IPAddress.Loopback).ToString();
        }
        catch (NetworkInformationException)
        {
            return IPAddress.Loopback.ToString();
        }
    }
}
