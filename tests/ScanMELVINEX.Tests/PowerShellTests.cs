/*
 * Tests PowerShell scripts that the program runs for scans. Each test sends a scan built by
 * ScanWithValues, with a barcode and two key/value lines, to the scan port. It then checks the
 * reply, the list, the script editor or the stored script. Replies that carry a result are read as
 * clsServerSendParameter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScanMELVINEX.Classes;
using ScanMELVINEX.Database;
using ScanMELVINEX.Forms;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// PowerShell scripts, run by pwsh through the engine's stand-in.
    /// </summary>
    public class PowerShellTests
    {
        private static string ScanWithValues()
        {
            var scan = new TransferObject { Barcode_Value = "ABC123", KeyAndValueString = "Name=Meier\nCity=Berlin" };
            // The trailing carriage return ends the message on the socket, as for a plain scan.
            return App.Transfer(FileTransfer.TransferType.SCANVALUES, scan) + "\r";
        }

        [Fact]
        public void ScriptOnEachScanAnswersItsOutputAndItsError()
        {
            string nl = Environment.NewLine;
            // The script prints its first parameter, then the count and first pair of $array. The
            // expected "3: P1=ABC123" shows the barcode arrives both as $P1 and as the first of
            // three array entries.
            using (var app = new App(s => { s.CallScript = true; s.Script = "param([string]$P1, [array]$array)\n\"got $P1\"\n\"$($array.Count): $($array[0].Key)=$($array[0].Value)\""; }))
            {
                // The quiet time of 5000 ms keeps reading through pauses while the script's output
                // comes in.
                var reply = Main.DeserializeFromXML<clsServerSendParameter>(App.Send(app.Port, ScanWithValues(), 5000));

                Assert.Equal(ResultTypes.Success, reply.ResultType);
                Assert.Equal("got ABC123" + nl + "3: P1=ABC123" + nl, reply.Value);
            }
            // A script that throws still gets an answer: the reply value is "Error: " plus the
            // thrown text, and Ping is still answered afterwards.
            using (var app = new App(s => { s.CallScript = true; s.Script = "throw 'kein Bestand für diesen Artikel'"; }))
            {
                var reply = Main.DeserializeFromXML<clsServerSendParameter>(App.Send(app.Port, ScanWithValues(), 5000));

                Assert.Equal("Error: kein Bestand für diesen Artikel" + nl, reply.Value);
                Assert.Equal("pong", App.Send(app.Port, "Ping\r"));
            }
            // with no success parameter in the database the scan is still run, listed and answered
            using (var app = new App(s => { s.CallScript = true; s.Script = "'ran'"; new ScanMelvinexDatabase().SaveItem(new clsServerSendParameter()); }))
            {
                // Here the reply is plain "OK" rather than a serialized parameter.
                Assert.Equal("OK", App.Send(app.Port, ScanWithValues(), 5000));
                App.WaitUntil(() => app.ListItems().FirstOrDefault() == "ABC123");
            }
        }

        [Fact]
        public void ScriptEditorCreatesUndoesTestsAndSavesTheScript()
        {
            using (var app = new App(s => { }))
            {
                // The editor builds its script from the last listed scan, so one scan with two
                // pairs must be listed first (three lines).
                App.Send(app.Port, ScanWithValues());
                App.WaitUntil(() => app.ListItems().Count == 3);
                app.Post(() => App.Click(app.Form, "buttonSettings"));
                SettingsForm settings = app.WaitForForm<SettingsForm>();
                app.Post(() => App.Click(settings, "buttonScriptSettings"));
                PowerShellScriptForm editor = app.WaitForForm<PowerShellScriptForm>();
                RichTextBox script = App.Find<RichTextBox>(editor, "richTextBoxPowerScript");
                RichTextBox log = App.Find<RichTextBox>(editor, "richTextBoxResultsAndLogs");

                // The created script starts with param( and puts the scanned barcode after $P1 as
                // a comment.
                app.Ui(() => App.Click(editor, "buttonCreatePowerShellScript"));
                string created = app.Ui(() => script.Text);
                Assert.StartsWith("param(", created);
                Assert.Contains("$P1 = '', # ABC123", created);

                // Selecting the first five characters, "param", reads the colour the highlighter
                // gave them.
                Func<Color> paramColor = () => app.Ui(() => { script.Select(0, 5); return script.SelectionColor; });
                app.Ui(() => { script.Select(script.TextLength, 0); script.SelectedText = "# typed"; });
                // The first two context menu items undo and redo: undo drops the typed text, redo
                // restores it, and the highlighting is still blue afterwards.
                app.Ui(() => script.ContextMenuStrip.Items[0].PerformClick());
                Assert.Equal(created, app.Ui(() => script.Text));
                app.Ui(() => script.ContextMenuStrip.Items[1].PerformClick());
                Assert.Equal(created + "# typed", app.Ui(() => script.Text));
                Assert.Equal(Color.Blue, paramColor());

                string test = "param([string]$P1, [array]$array)\n\"P1=$P1 values=$($array.Count)\"";
                app.Ui(() => script.Text = test);
                // Testing runs the script with the last scan, so P1 is its barcode and the array
                // holds three values.
                app.Ui(() => App.Click(editor, "buttonTestScript"));
                Assert.Equal("P1=ABC123 values=3" + Environment.NewLine, app.Ui(() => log.Text));
                app.Ui(() => App.Click(editor, "buttonClearLog"));
                Assert.Equal("", app.Ui(() => log.Text));

                // Saving the editor closes it; the script reaches the stored settings only after
                // the settings form is saved too.
                app.Post(() => App.Click(editor, "buttonSave"));
                App.WaitUntil(() => !app.Ui(() => editor.Visible));
                app.Post(() => App.Click(settings, "buttonSave"));
                App.WaitUntil(() => new XmlServerDB().Load().Script == test);
            }
        }
    }
}
