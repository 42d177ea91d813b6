// STAND-IN for the Bluetooth radio library InTheHand.Net (32feet.NET) and the radio it drives.
// These machines have no Bluetooth radio, so this radio is always present and on, and its
// listener accepts "Bluetooth" connections on the loopback TCP port 6080 (127.0.0.1:6080).
// Text a test or a person sends there reaches the program as a paired phone's would.
// Only the members that the program calls are here.
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>The radio's 48 bit address, shown as 12 hex digits.</summary>
    public class BluetoothAddress
    {
        private readonly byte[] _bytes;

        public BluetoothAddress(byte[] pBytes)
        {
            _bytes = pBytes;
        }

        public override string ToString()
        {
            return string.Concat(_bytes.Select(b => b.ToString("X2")));
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public class BluetoothRadio
    {
        /// <summary>The stand-in radio: always there, connectable, named after the computer.</summary>
        public static BluetoothRadio PrimaryRadio { get; } = new BluetoothRadio();

        public RadioMode Mode { get; } = RadioMode.Connectable;

        public string Name { get; } = System.Environment.MachineName;

        /// <summary>The address of the first network adapter that has one, else zeros.</summary>
        public BluetoothAddress LocalAddress
        {
            get
            {
                byte[] mac = NetworkInterface.GetAllNetworkInterfaces()
                    .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                    .FirstOrDefault(b => b.Length == 6 && b.Any(x => x != 0));
                return new BluetoothAddress(mac ?? new byte[6]);
            }
        }
    }
}

namespace InTheHand.Net.Sockets
{
    /// <summary>A connected "phone": a TCP client on the stand-in's loopback port.</summary>
    public class BluetoothClient : System.IDisposable
    {
        private readonly TcpClient _tcpClient;

        internal BluetoothClient(TcpClient pTcpClient)
        {
            _tcpClient = pTcpClient;
        }

        public NetworkStream GetStream()
        {
            return _tcpClient.GetStream();
        }

        public void Dispose()
        {
            _tcpClient.Close();
        }
    }

    /// <summary>Listens for a service; every service is offered on the loopback port 6080.</summary>
    public class BluetoothListener
    {
        public const int LoopbackPort = 6080;

        private readonly TcpListener _tcpListener = new TcpListener(IPAddress.Loopback, LoopbackPort);

        public BluetoothListener(System.Guid pService)
        {
        }

        public void Start()
        {
            _tcpListener.Start();
        }

        public void Stop()
        {
            _tcpListener.Stop();
        }

        public BluetoothClient AcceptBluetoothClient()
        {
            return new BluetoothClient(_tcpListener.AcceptTcpClient());
        }
    }
}
