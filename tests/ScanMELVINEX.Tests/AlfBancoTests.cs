/*
 * Tests the whole program through the App harness, where giro work meets a banking API whose
 * licence check refuses every key. One test turns the interface on, sends a giro scan's barcode
 * text to the app's port and expects both the refusal message and the scan's fields in the list.
 * The other changes no settings, opens the settings form, clicks its banking button and expects
 * the message that the software is missing.
 */
using System.Linq;
using ScanMELVINEX.Classes;
using ScanMELVINEX.Forms;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// Giro scans handed to the banking software, whose API (a stand-in) refuses its licence key.
    /// </summary>
    public class AlfBancoTests
    {
        [Fact]
        public void GiroScanReachesTheBankingApiAndStopsAtItsLicence()
        {
            using (var app = new App(s => { s.ALF_interface = true; s.ALF_user = "meier"; s.ALF_password = "secret"; s.ALF_accountNbr = 1; }))
            {
                var giro = new GiroScan { Barcode_Value = "BCD\n002\n1\nSCT\nCOBADEFFXXX\nMax Meier\nDE89370400440532013000\nEUR12.34\n\nRF18539007547034" };

                App.Send(app.Port, App.Transfer(FileTransfer.TransferType.SCANGIRO, giro) + "\r");

                App.WaitUntil(() => app.Messages.Contains("ALF BanCo: the licence key was refused."));
                App.WaitUntil(() => app.ListItems().Count == 11);
                // The reference, the barcode text's last field, is still listed after the licence
                // refusal.
                Assert.Contains("RF18539007547034", app.ListItems().Select(i => i.Trim()));
            }
        }

        [Fact]
        public void InterfaceSettingsNeedTheBankingSoftware()
        {
            using (var app = new App(s => { }))
            {
                app.Post(() => App.Click(app.Form, "buttonSettings"));
                SettingsForm settings = app.WaitForForm<SettingsForm>();
                app.Post(() => App.Click(settings, "buttonALF"));

                App.WaitUntil(() => app.Messages.Contains("ALF Banco Software is missing."));
            }
        }
    }
}
