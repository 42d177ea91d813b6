/*
 * Declares the handler signature IListener.BarcodeScanned uses, carrying BarcodeEventArgs.
 */
namespace ScanMELVINEX
{
    public delegate void BarcodeEvent(object sender, BarcodeEventArgs e);

}
