/*
 * Tests Bluetooth mode with settings from each App. Scans go to BluetoothListener.LoopbackPort
 * through App.SendOnly, and the QR code text and message list are read on the UI thread. One test
 * switches modes with the radio buttons and then restarts with the stored mode; the other sends
 * two scans in one write.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using ScanMELVINEX.Classes;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// Bluetooth mode, through the radio's stand-in, whose listener is the loopback port 6080.
    /// </summary>
    public class BluetoothTests
    {
        [Fact]
        public void SwitchingToBluetoothShowsItsCodeAndListensUntilWiFiAgainAndAfterARestart()
        {
            string settingsFolder;
            using (var app = new App(s => { }))
            {
                settingsFolder = app.Folder;
                app.Ui(() => App.Find<RadioButton>(app.Form, "radioButtonBluetooth").Checked = true);

                BluetoothRadio radio = BluetoothRadio.PrimaryRadio;
                // The expected text takes its address and name from the same PrimaryRadio, so the
                // assertion holds whatever the radio reports.
                Assert.Equal("https://scantxm.scanner-vendor.example/?CONNECTBLTOPC:3000:" + radio.LocalAddress + ":" + radio.Name + ":True:False", app.ControlText("textBoxQRCode"));
                Assert.False(new XmlServerDB().Load().UseWiFiConnection);
                // The carriage return ends the scan; SendOnly reads no reply, so the test polls
                // the list instead.
                App.SendOnly(BluetoothListener.LoopbackPort, "4006381333931\r");
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "4006381333931");

                app.Ui(() => App.Find<RadioButton>(app.Form, "radioButtonWiFi").Checked = true);
                Assert.Contains("?CONNECTTOPC:3000:127.0.0.1:" + app.Port, app.ControlText("textBoxQRCode"));
            }
            // This App gets a new folder and new environment variables, so Bluetooth mode comes
            // from this configure action and not from the first run.
            using (var app = new App(s => { s.UseWiFiConnection = false; }))
            {
                Assert.Contains("?CONNECTBLTOPC:", app.ControlText("textBoxQRCode"));
                App.SendOnly(BluetoothListener.LoopbackPort, "4006381333931\r");
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "4006381333931");
            }
        }

        [Fact]
        public void ScansOverBluetoothAreListedAndCopied()
        {
            using (var app = new App(s => { s.UseWiFiConnection = false; }))
            {
                var scan = new TransferObject { Barcode_Value = "ABC123", KeyAndValueString = "Name=Meier" };

                // Two scans go in one write, each ended by a carriage return. The list shows the
                // newest first, so the values scan lands above the plain barcode.
                App.SendOnly(BluetoothListener.LoopbackPort, "4006381333931\r" + App.Transfer(FileTransfer.TransferType.SCANVALUES, scan) + "\r");

                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "ABC123");
                Assert.Equal(new[] { "ABC123", "Name: Meier", "4006381333931" }, app.ListItems());
                Assert.Equal("ABC123", app.ClipboardText());
            }
        }
    }
}
