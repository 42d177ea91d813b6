/*
 * Drives the settings dialogs of a running app and checks what they show, refuse and persist. Each
 * test builds an App and opens SettingsForm from the main window. Controls are changed with Ui,
 * which returns a value, or with Post followed by WaitUntil where the action raises a message box
 * or opens or closes a form. Results are read back from the controls, App.Messages, the settings
 * loaded through XmlServerDB, the data and file ports, or the database table view.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScanMELVINEX.Forms;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// The settings dialog and the Paste to App settings, opened from the main window.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Posts the click rather than running it inline, because the dialog is shown from that
        /// click; WaitForForm then returns the open instance.
        /// </summary>
        private static SettingsForm OpenSettings(App pApp)
        {
            pApp.Post(() => App.Click(pApp.Form, "buttonSettings"));
            return pApp.WaitForForm<SettingsForm>();
        }

        [Fact]
        public void SettingsRefuseNonDigitsAndValuesPastTheLimitAndCreateAPasswordOfTheEnteredLength()
        {
            // The setup stores the password "old" so the test can later show that a failed Create
            // leaves it unchanged.
            using (var app = new App(s => { s.Password = "old"; }))
            {
                SettingsForm settings = OpenSettings(app);
                TextBox password = App.Find<TextBox>(settings, "textBoxPassword");
                // The port box starts with the port the app is listening on.
                Assert.Equal(app.Port.ToString(), app.Ui(() => App.Find<TextBox>(settings, "textBoxPortForDataTransfer").Text));
                Assert.Equal("old", app.Ui(() => password.Text));

                TextBox port = App.Find<TextBox>(settings, "textBoxPortForDataTransfer");
                app.Post(() => port.Text = "60a");
                App.WaitUntil(() => app.Messages.Count == 1);
                // the box is cut back once its message is closed
                App.WaitUntil(() => app.Ui(() => port.Text) == "60");
                Assert.Equal("Please enter only Digits.", app.Messages[0]);
                // 49152 is one past the upper limit 49151, so the check reports the range and
                // drops the last digit, leaving 4915.
                app.Post(() => port.Text = "49152");
                App.WaitUntil(() => app.Messages.Count == 2);
                App.WaitUntil(() => app.Ui(() => port.Text) == "4915");
                Assert.Equal("Only Digits from 1024 till 49151", app.Messages[1]);

                TextBox timeout = App.Find<TextBox>(settings, "textBoxReceiveTimeout");
                // 30001 exceeds 30000 and is cut back to 3000.
                app.Post(() => timeout.Text = "30001");
                App.WaitUntil(() => app.Messages.Count == 3);
                App.WaitUntil(() => app.Ui(() => timeout.Text) == "3000");
                TextBox length = App.Find<TextBox>(settings, "textBoxPasswordLength");
                // 58 exceeds the length limit 57, and dropping the last digit leaves 5.
                app.Post(() => length.Text = "58");
                App.WaitUntil(() => app.Messages.Count == 4);
                App.WaitUntil(() => app.Ui(() => length.Text) == "5");
                Assert.Equal(new[] { "Only Digits from 1000 till 30000", "Only Digits till 57" }, app.Messages.Skip(2));

                // An empty length field must raise a message and leave the password as it was.
                app.Ui(() => length.Text = "");
                app.Post(() => App.Click(settings, "buttonCreate"));
                App.WaitUntil(() => app.Messages.Count == 5);
                Assert.Equal("Password Length Field ist empty. Enter a Number", app.Messages[4]);
                Assert.Equal("old", app.Ui(() => password.Text));

                app.Ui(() => length.Text = "12");
                // Ui is enough here because a valid length raises no message.
                app.Ui(() => App.Click(settings, "buttonCreate"));

                string created = app.Ui(() => password.Text);
                Assert.Equal(12, created.Length);
                // The created password has exactly the entered length and holds only letters and
                // digits.
                Assert.True(created.All(char.IsLetterOrDigit));
            }
        }

        [Fact]
        public void SaveMovesTheSocketsToTheNewPortsAndCancelChangesNothing()
        {
            using (var app = new App(s => { }))
            {
                // Both new ports are derived from the running one: port 5000 gives 6000 for data
                // and 6001 for files.
                int newPort = app.Port + 1000;
                int newFilePort = app.Port + 1001;
                SettingsForm settings = OpenSettings(app);
                // An invalid port followed by Cancel must leave the old socket answering and the
                // stored port unchanged.
                app.Ui(() => App.Find<TextBox>(settings, "textBoxPortForDataTransfer").Text = "1");
                app.Post(() => App.Click(settings, "buttonCancel"));
                App.WaitUntil(() => !app.Ui(() => settings.Visible));
                Assert.Equal("pong", App.Send(app.Port, "Ping\r"));
                Assert.Equal(app.Port, new XmlServerDB().Load().Port);

                settings = OpenSettings(app);
                app.Ui(() => App.Find<TextBox>(settings, "textBoxPortForDataTransfer").Text = newPort.ToString());
                app.Ui(() => App.Find<TextBox>(settings, "textBoxPortForFileTransfer").Text = newFilePort.ToString());
                app.Post(() => App.Click(settings, "buttonSave"));

                App.WaitUntil(() => app.ControlText("textBoxQRCode").Contains(":127.0.0.1:" + newPort + ":" + newFilePort + ":"));
                Assert.Equal(newPort, new XmlServerDB().Load().Port);
                // Both moved sockets are checked: a ping on the new data port, and a file sent to
                // the new file port that lands in the app folder's files directory.
                Assert.Equal("pong", App.Send(newPort, "Ping\r"));
                App.SendOnly(newFilePort, App.Transfer(FileTransfer.TransferType.FILE, Encoding.UTF8.GetBytes("moved"), "moved.txt"));
                App.WaitUntil(() => File.Exists(Path.Combine(app.Folder, "files", "moved.txt")));
            }
        }

        [Fact]
        public void PasteToAppSettingsOfferTheKeysAndAreStoredOnBack()
        {
            using (var app = new App(s => { }))
            {
                SettingsForm settings = OpenSettings(app);
                app.Post(() => App.Click(settings, "buttonPaste2AppSettings"));
                SettingsPaste2App paste = app.WaitForForm<SettingsPaste2App>();
                ComboBox prefix = App.Find<ComboBox>(paste, "comboBoxSendKeysPrefix1");
                ComboBox postfix = App.Find<ComboBox>(paste, "comboBoxKeysPostfix1");
                ComboBox programs = App.Find<ComboBox>(paste, "comboBoxPrograms");
                // The prefix box offers the same key list as Main.GetKeyList, and the program list
                // starts with an empty entry.
                Assert.Equal(Main.GetKeyList(), app.Ui(() => prefix.Items.Cast<string>().ToList()));
                Assert.Equal(new[] { "", "notepad", "WINWORD", "EXCEL", "MSACCESS" }, app.Ui(() => programs.Items.Cast<string>().ToArray()));

                app.Ui(() =>
                {
                    prefix.SelectedItem = "{TAB}";
                    postfix.SelectedItem = "{ENTER}";
                    // Choosing the selected-application button is what later stores
                    // UseActiveWindow as false.
                    App.Find<RadioButton>(paste, "radioButtonUseSelectedApplication").Checked = true;
                    App.Find<TextBox>(paste, "textBoxFilePath").Text = "/tmp/list.txt";
                });
                app.Post(() => App.Click(paste, "buttonSave"));
                App.WaitUntil(() => !app.Ui(() => paste.Visible));

                // Reopening the dialog shows the saved prefix, and the {ESC} choice made next is
                // dropped by Cancel.
                app.Post(() => App.Click(settings, "buttonPaste2AppSettings"));
                paste = app.WaitForForm<SettingsPaste2App>();
                Assert.Equal("{TAB}", app.Ui(() => App.Find<ComboBox>(paste, "comboBoxSendKeysPrefix1").Text));
                app.Ui(() => App.Find<ComboBox>(paste, "comboBoxSendKeysPrefix1").SelectedItem = "{ESC}");
                app.Post(() => App.Click(paste, "buttonCancel"));
                App.WaitUntil(() => !app.Ui(() => paste.Visible));
                // The Paste to App values reach the store only once the settings dialog itself is
                // saved, so the test polls until FilePath appears.
                app.Post(() => App.Click(settings, "buttonSave"));

                App.WaitUntil(() => new XmlServerDB().Load().FilePath == "/tmp/list.txt");
                ServerSettings stored = new XmlServerDB().Load();
                // Finding {TAB} rather than {ESC} shows that Cancel discarded the later change.
                Assert.Equal("{TAB}", stored.SendKeysPrefix1);
                Assert.Equal("{ENTER}", stored.SendKeysPostfix1);
                Assert.False(stored.UseActiveWindow);
            }
        }

        [Fact]
        public void ShowDatabaseListsTheChosenTable()
        {
            using (var app = new App(s => { }))
            {
                // Two events are saved before the dialog opens so the table view has rows to list.
                var database = new Database.ScanMelvinexDatabase();
                database.SaveItem(new Database.EventDB { Name = "Beep" });
                database.SaveItem(new Database.EventDB { Name = "Flash" });
                SettingsForm settings = OpenSettings(app);
                app.Post(() => App.Click(settings, "buttonShowDatabase"));
                ShowTableForm tables = app.WaitForForm<ShowTableForm>();
                ComboBox names = App.Find<ComboBox>(tables, "comboBoxTables");
                DataGridView grid = App.Find<DataGridView>(tables, "dataGridViewTable");

                // The table list also holds other tables such as ParameterDB, and choosing EventDB
                // fills the grid.
                Assert.Contains("ParameterDB", app.Ui(() => names.Items.Cast<string>().ToList()));
                app.Ui(() => names.SelectedItem = "EventDB");

                // The rows come back in the order they were saved, read from the Name column.
                Assert.Equal(new[] { "Beep", "Flash" }, app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()).ToArray()));
            }
        }
    }
}
