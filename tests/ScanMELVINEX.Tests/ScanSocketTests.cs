/*
 * Sends scans, requests and files to the main window's ports as a phone does, then checks replies,
 * the message list, the clipboard, saved files and the database. Each test starts its own App, so
 * settings and the save folder are new each time. Scan replies are XML that Reply turns into
 * clsServerSendParameter; requests such as Ping or SENDFILETOPHONE get plain text or other XML.
 * Database tests open ScanMelvinexDatabase in this process and expect the running program to see
 * the same data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScanMELVINEX.Classes;
using ScanMELVINEX.Database;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// Scans and files sent to the main window's scan socket and file port, as a phone sends them.
    /// </summary>
    public class ScanSocketTests
    {
        private static clsServerSendParameter Reply(string pXml)
        {
            return Main.DeserializeFromXML<clsServerSendParameter>(pXml);
        }

        [Fact]
        public void PlainScanIsListedCopiedAndAnsweredWithSuccess()
        {
            using (var app = new App(s => { }))
            {
                // Send returns once the line stays quiet, so the reply holds the whole XML.
                clsServerSendParameter reply = Reply(App.Send(app.Port, "4006381333931\r"));

                Assert.Equal(ResultTypes.Success, reply.ResultType);
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "4006381333931");
                // With default settings the plain barcode is also copied to the clipboard.
                Assert.Equal("4006381333931", app.ClipboardText());
            }
        }

        [Fact]
        public void RequestsAreAnswered()
        {
            using (var app = new App(s => { }))
            {
                Assert.Equal("pong", App.Send(app.Port, "Ping\r"));
                // With the settings App writes, IsLicenseValid answers "1".
                Assert.Equal("1", App.Send(app.Port, "IsLicenseValid\r"));

                // a scan and the next request, which arrives in two parts, on one connection
                string replies = App.Send(app.Port, "4006381333931\rPi", pThen: "ng\r");
                // A Ping split over two writes 300 ms apart is still read as one request after the
                // scan.
                Assert.EndsWith("pong", replies);
                // Both replies come back to back on one connection, so the last four characters,
                // "pong", are cut off before the scan's XML is parsed.
                Assert.Equal(ResultTypes.Success, Reply(replies.Substring(0, replies.Length - 4)).ResultType);

                // the program closes each connection that the phone has closed (none left in CLOSE_WAIT)
                string port = ":" + app.Port.ToString("X4");
                // In /proc/net/tcp, field 1 is the local address ending in the port as four hex
                // digits (6202 gives :183A), and field 3 is the state, where 08 is CLOSE_WAIT; all
                // such sockets must go within 2 seconds.
                App.WaitUntil(() => !File.ReadAllLines("/proc/net/tcp").Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Any(f => f[1].EndsWith(port) && f[3] == "08"), 2000);
            }
        }

        [Fact]
        public void EncryptedScanIsDecryptedAndAWrongPasswordIsRefused()
        {
            using (var app = new App(s => { s.UseEncryption = true; s.Password = "Secret42"; }))
            {
                // Encrypted with the shared password, the scan is accepted, and the reply is
                // encrypted with it too.
                string reply = App.Send(app.Port, Encryption.EncryptString("4006381333931", "Secret42") + "\r");

                Assert.Equal(ResultTypes.Success, Reply(Encryption.DecryptString(reply, "Secret42")).ResultType);
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "4006381333931");

                // A scan encrypted with another password is refused; the error reply is still
                // encrypted with the stored password, and the state button turns red.
                reply = App.Send(app.Port, Encryption.EncryptString("4006381333931", "Wrong") + "\r");

                clsServerSendParameter error = Reply(Encryption.DecryptString(reply, "Secret42"));
                Assert.Equal(ResultTypes.ErrorM, error.ResultType);
                Assert.Equal("Password Error!", error.Value);
                App.WaitUntil(() => app.Ui(() => App.Find<Button>(app.Form, "buttonState").BackColor) == Color.Red);
            }
        }

        [Fact]
        public void ScanWithValuesListsThemAndCopiesThemToTheClipboard()
        {
            using (var app = new App(s => { s.CopyToClipboard = false; s.CopyScanValuesToClipboard = true; }))
            {
                // The second key/value line has a value that itself contains '='.
                var scan = new TransferObject { Barcode_Value = "ABC123", ScanGuid = Guid.NewGuid(), KeyAndValueString = "Name=Meier\nFormula=a=b" };

                clsServerSendParameter reply = Reply(App.Send(app.Port, App.Transfer(FileTransfer.TransferType.SCANVALUES, scan) + "\r"));

                // The reply returns the scan's guid as text.
                Assert.Equal(scan.ScanGuid.ToString(), reply.GuidFromScan);
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "ABC123");
                // The barcode comes first, then the pairs in reverse order as key, colon and
                // value; only the first '=' splits, so "a=b" stays whole.
                Assert.Equal(new[] { "ABC123", "Formula: a=b", "Name: Meier" }, app.ListItems());
                string nl = Environment.NewLine;
                // With CopyScanValuesToClipboard the clipboard gets each key and value on its own
                // line in sent order, without the barcode.
                Assert.Equal("Name" + nl + "Meier" + nl + "Formula" + nl + "a=b" + nl, app.ClipboardText());
            }
        }

        [Fact]
        public void GiroScanListsItsFields()
        {
            using (var app = new App(s => { }))
            {
                // The barcode value holds one field per line, two of them empty.
                var giro = new GiroScan { Barcode_Value = "BCD\n002\n1\nSCT\nCOBADEFFXXX\nMax Meier\nDE89370400440532013000\nEUR12.34\n\n\nInvoice 4711" };

                App.Send(app.Port, App.Transfer(FileTransfer.TransferType.SCANGIRO, giro) + "\r");

                App.WaitUntil(() => app.ListItems().Count > 1);
                List<string> items = app.ListItems().Select(i => i.Trim()).ToList();
                // Items are trimmed and the first is skipped; the rest pair each label with its
                // value, and the amount appears without the letters before it.
                Assert.Equal(new[] { "Information", "Invoice 4711", "Amount", "12.34", "IBAN", "DE89370400440532013000", "Name", "Max Meier", "BIC", "COBADEFFXXX" }, items.Skip(1));
            }
        }

        [Fact]
        public void FileOnTheScanPortIsSavedUnderItsNameAndThenNumbered()
        {
            using (var app = new App(s => { }))
            {
                // The same transfer is sent twice to the scan port. The second save finds note.txt
                // taken, writes note(1).txt, and the label shows that path.
                string file = App.Transfer(FileTransfer.TransferType.FILE, Encoding.UTF8.GetBytes("hello"), "note.txt");
                string folder = Path.Combine(app.Folder, "files");

                App.Send(app.Port, file + "\r");
                App.WaitUntil(() => File.Exists(Path.Combine(folder, "note.txt")));
                App.Send(app.Port, file + "\r");
                App.WaitUntil(() => File.Exists(Path.Combine(folder, "note(1).txt")));

                Assert.Equal("hello", File.ReadAllText(Path.Combine(folder, "note(1).txt")));
                Assert.Equal(Path.Combine(folder, "note(1).txt"), app.ControlText("labelPathAndName"));
            }
        }

        [Fact]
        public void FileOnTheFilePortIsSaved()
        {
            using (var app = new App(s => { }))
            {
                // No reply is read on the file port, so the test polls for the file and its
                // content instead.
                App.SendOnly(app.FilePort, App.Transfer(FileTransfer.TransferType.FILE, Encoding.UTF8.GetBytes("photo"), "scan.jpg"));

                string path = Path.Combine(app.Folder, "files", "scan.jpg");
                App.WaitUntil(() => File.Exists(path) && File.ReadAllText(path) == "photo");
            }
        }

        [Fact]
        public void ConfigurationReplacesTheTablesItHolds()
        {
            using (var app = new App(s => { }))
            {
                var database = new ScanMelvinexDatabase();
                // Two rows stored beforehand let the test see that the arriving table replaces
                // them.
                database.SaveItem(new ParameterDB("S1", "OLD1", "1", "string"));
                database.SaveItem(new ParameterDB("S1", "OLD2", "2", "string"));
                var dataSet = new System.Data.DataSet();
                // The dataset holds only a ParameterDB table, written with its schema; afterwards
                // ParameterDB holds just its one row.
                dataSet.Tables.Add(Main.CreateDataTable(new[] { new ParameterDB("S2", "SCANNERNAME", "Phone", "string") }, "ParameterDB"));
                var xml = new StringWriter();
                dataSet.WriteXml(xml, System.Data.XmlWriteMode.WriteSchema);

                App.Send(app.Port, App.Transfer(FileTransfer.TransferType.CONFIGXML, Encoding.UTF8.GetBytes(xml.ToString()), "config.xml") + "\r");

                App.WaitUntil(() => database.GetItems<ParameterDB>().Select(p => p.xparameter).SequenceEqual(new[] { "SCANNERNAME" }));
                Assert.Equal("Phone", database.GetItems<ParameterDB>().Single().xvalue);
            }
        }

        [Fact]
        public void DatabaseSentOnConnectComesBackAsConfiguration()
        {
            // With SendDataToScanTXM the program answers CONNECTTOPC with the database as a
            // dataset string, which must equal Main.DatasetToString in this process.
            using (var app = new App(s => { s.SendDataToScanTXM = true; }))
            {
                var database = new ScanMelvinexDatabase();
                database.SaveItem(new ParameterDB("S1", "SCANNERNAME", "Phone", "string"));
                database.SaveItem(new EventDB { Name = "Beep" });
                var element = new ElementDB { Name = "Quantity" };
                // Add records 2 for this barcode; adding 3 later gives 5.
                element.Add("4006381333931", 2);
                database.SaveItem(element);

                string dataSet = App.Send(app.Port, "CONNECTTOPC:3000:127.0.0.1:" + app.Port + "\r");
                Assert.Equal(Main.DatasetToString(), dataSet);

                // Parameters and events are deleted, and sending the dataset back as a
                // configuration restores them.
                database.DeleteAllItems<ParameterDB>();
                database.DeleteAllItems<EventDB>();
                App.Send(app.Port, App.Transfer(FileTransfer.TransferType.CONFIGXML, Encoding.UTF8.GetBytes(dataSet), "config.xml") + "\r");

                // Events coming back ends the wait; the asserts then expect exactly one parameter
                // and one event.
                App.WaitUntil(() => database.GetItems<EventDB>().Any());
                Assert.Equal("Phone", database.GetItems<ParameterDB>().Single().xvalue);
                Assert.Equal("Beep", database.GetItems<EventDB>().Single().Name);

                // a stored element counts on from its stored counts; a query leaves the database open
                element = database.SqlQuery<ElementDB>("select * from ElementDB").Single();
                // 2 stored plus 3 gives 5, so the counts were read back from the database.
                element.Add("4006381333931", 3);
                Assert.Equal(5, element.ValueCountPairs["4006381333931"]);
                // GetItems still works after SqlQuery.
                Assert.Equal("Quantity", database.GetItems<ElementDB>().Single().Name);
            }
        }

        [Fact]
        public void AttachedFileIsSentToThePhone()
        {
            // The attachment lies outside the App folder under a random name.
            string attached = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(attached, "document");
            using (var app = new App(s => { s.FileToAttach = attached; }))
            {
                // SENDFILETOPHONE is answered with FileTransfer XML that holds the attached file's
                // name and bytes.
                FileTransfer file = Main.DeserializeFromXML<FileTransfer>(App.Send(app.Port, "SENDFILETOPHONE\r"));

                Assert.Equal(FileTransfer.TransferType.FILE, file.transferType);
                Assert.Equal(Path.GetFileName(attached), file.Name);
                Assert.Equal("document", Encoding.UTF8.GetString(file.ByteContent));
            }
            using (var app = new App(s => { }))
            {
                // Without FileToAttach the request gets plain error text.
                Assert.Equal("Send File error.", App.Send(app.Port, "SENDFILETOPHONE\r"));
            }
        }
    }
}
