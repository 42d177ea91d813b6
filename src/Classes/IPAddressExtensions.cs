using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// Network lookups for the scan socket: whether a network is up, the default gateway and the
    /// local address the socket binds to.
    /// </summary>
    public static class IPAddressExtensions
    {
        /// <summary>
        /// true when a network interface other than loopback is up
        /// </summary>
        public static bool IsAvailableNetworkActive()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }

        /// <summary>
        /// first IPv4 gateway of the interfaces that are up, or null
        /// </summary>
        public static IPAddress GetDefaultGateway()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().GatewayAddresses)
                .Select(g => g.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !a.Equals(IPAddress.Any));
        }

        /// <summary>
        /// first IPv4 address of this host's name, or null
        /// </summary>
        public static IPAddress GetLocalIpAddress()
        {
            return Dns.GetHostAddresses(Dns.GetHostName())
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
        }
    }
}
