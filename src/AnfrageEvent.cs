/*
 * Declares the AnfrageEvent handler signature, which IListener.OnAnfrage uses.
 */
namespace ScanMELVINEX
{
    public delegate void AnfrageEvent(object sender, AnfrageEventArgs e);
}
