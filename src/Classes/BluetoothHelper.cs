using System.Threading.Tasks;
using InTheHand.Net.Bluetooth;

namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// Asks the Bluetooth radio. The tasks run on the thread pool, so Form1_Load may read .Result
    /// on the UI thread without a deadlock.
    /// </summary>
    public static class BluetoothHelper
    {
        /// <summary>
        /// true when the PC has a Bluetooth radio
        /// </summary>
        public static Task<bool> IsCentralBlAdapterAvailable()
        {
            return Task.Run(() => BluetoothRadio.PrimaryRadio != null);
        }

        /// <summary>
        /// true when the radio is switched on
        /// </summary>
        public static Task<bool> IsBlAdapterOn()
        {
            return Task.Run(() => BluetoothRadio.PrimaryRadio != null && BluetoothRadio.PrimaryRadio.Mode != RadioMode.PowerOff);
        }
    }
}
