/*
 * Defines a listener that is started and stopped, accepts Anfrage texts, sends strings to a target
 * and raises barcode and Anfrage events, plus Bluetooth states.
 */
namespace ScanMELVINEX
{
    internal interface IListener
    {
        void AddAnfrage(string pAnfrageText);
        event BarcodeEvent BarcodeScanned;
        event AnfrageEvent OnAnfrage;
        bool Start();
        void Stop();
        void SendString(object pZiel, string pText);
    }

    public enum BluetoothStatus
    {
        Missing,
        Peripheral,
        Central,
        Disabled,
        Enabled,
        Connected,
        Pairing,
        Paired
    }
}
