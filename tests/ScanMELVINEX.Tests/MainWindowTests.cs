/*
 * Drives the main window through App as a user would: it sends scans over TCP, clicks buttons
 * after choosing their tab, and checks controls, the clipboard, stored settings and files. Some
 * tests need outside programs: a window manager so that a window can be active, and a script on
 * PATH that records what the folder button passes to the explorer. Dialog callbacks given to App
 * see each dialog before the default handling, so tests can read the About texts or answer the
 * disclaimer their own way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ScanMELVINEX.Forms;
using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// The main window's own tools, typing scans into a program, About and disclaimer.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void ScanIsTypedIntoTheActiveWindowWithItsPostfix()
        {
            // the active window is the window manager's to say
            using (Process windowManager = Process.Start("openbox", "--sm-disable"))
            using (var app = new App(s => { s.UseSendKeys = true; s.UseActiveWindow = true; s.SendKeysPostfix1 = "{ENTER}"; }))
            {
                // The window manager is killed in finally, so it is stopped even when a wait times
                // out.
                try
                {
                    TextBox editor = app.Ui(() =>
                    {
                        var form = new Form { Text = "Editor" };
                        var box = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill };
                        form.Controls.Add(box);
                        form.Show();
                        return box;
                    });
                    // Activation is retried inside the poll because the window manager may not yet
                    // have focused the new form; the loop ends once Form.ActiveForm is the
                    // editor's form.
                    App.WaitUntil(() => app.Ui(() => { editor.FindForm().Activate(); editor.Focus(); return Form.ActiveForm == editor.FindForm(); }));

                    // With UseSendKeys and UseActiveWindow the scan is typed into the focused
                    // editor, and the {ENTER} postfix adds the newline expected below.
                    App.Send(app.Port, "Order 4711\r");

                    App.WaitUntil(() => app.Ui(() => editor.Text) == "Order 4711" + Environment.NewLine);
                }
                finally
                {
                    windowManager.Kill();
                }
            }
        }

        [Fact]
        public void ScanForAMissingDocumentIsReported()
        {
            // UseActiveWindow is off and FilePath names a file that does not exist, so the scan
            // ends in a message box; App closes it and keeps its text in Messages.
            using (var app = new App(s => { s.UseSendKeys = true; s.UseActiveWindow = false; s.FilePath = "/nonexistent/list.txt"; s.FileName = "list.txt"; }))
            {
                App.Send(app.Port, "4006381333931\r");

                App.WaitUntil(() => app.Messages.Contains("Document does not exist or has been moved"));
            }
        }

        [Fact]
        public void ListToolsCopyClearAndResizeTheWindow()
        {
            using (var app = new App(s => { }))
            {
                App.Send(app.Port, "111\r");
                App.Send(app.Port, "222\r");
                App.Send(app.Port, "333\r");
                // Each Send waits for its reply, so the scans arrive in order and the list holds
                // 333, 222, 111, newest first.
                App.WaitUntil(() => app.ListItems().Count == 3);
                ListBox list = App.Find<ListBox>(app.Form, "listBoxMessages");

                // Indices 0 and 2 are 333 and 111; the copy button joins them in list order with a
                // newline between and none after.
                app.Ui(() => { list.SetSelected(0, true); list.SetSelected(2, true); App.Click(app.Form, "buttonCopy"); });
                Assert.Equal("333" + Environment.NewLine + "111", app.ClipboardText());
                // Ctrl+C ends each copied line with a newline, so one selection gives "222" plus a
                // newline, unlike the copy button.
                app.Ui(() => { list.ClearSelected(); list.SetSelected(1, true); PressKeys(list, Keys.Control | Keys.C); });
                Assert.Equal("222" + Environment.NewLine, app.ClipboardText());

                app.Ui(() => App.Click(app.Form, "buttonClear"));
                Assert.Empty(app.ListItems());

                SplitContainer split = App.Find<SplitContainer>(app.Form, "splitContainer1");
                // Each click on the collapse button toggles the second panel, so two clicks bring
                // it back.
                app.Ui(() => App.Click(app.Form, "buttonCollapse"));
                Assert.True(app.Ui(() => split.Panel2Collapsed));
                app.Ui(() => App.Click(app.Form, "buttonCollapse"));
                Assert.False(app.Ui(() => split.Panel2Collapsed));

                app.Ui(() => App.Find<CheckBox>(app.Form, "checkBoxStartInSmallWindow").Checked = true);
                // Checking the box resizes the window at once to 401 by 221 and also stores the
                // setting.
                Assert.Equal(new Size(401, 221), app.Ui(() => app.Form.Size));
                Assert.True(new XmlServerDB().Load().StartInSmallWindow);
            }
        }

        /// <summary>the key press as the list box reports it to its handlers</summary>
        private static void PressKeys(Control pControl, Keys pKeys)
        {
            // OnKeyDown is protected, so reflection calls it to raise the list box's KeyDown
            // handlers without a real key press.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pControl, new object[] { new KeyEventArgs(pKeys) });
        }

        [Fact]
        public void OpenFolderShowsTheLastSavedFileInTheExplorer()
        {
            using (var app = new App(s => { }))
            {
                // the explorer is Windows' own: a script of that name on PATH notes what it is given
                string bin = Directory.CreateDirectory(Path.Combine(app.Folder, "bin")).FullName;
                string explorer = Path.Combine(bin, "explorer.exe");
                // The script writes its arguments to explorer.exe.args beside itself, so the test
                // can read what the program passed.
                File.WriteAllText(explorer, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
                Process.Start("chmod", "+x " + explorer).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // bin goes first so this script is found before any other explorer.exe; PATH is
                // process-wide, so finally restores it.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    // A file on the file port is saved in SaveToDirectory, which App set to the
                    // files folder inside app.Folder.
                    App.SendOnly(app.FilePort, App.Transfer(FileTransfer.TransferType.FILE, Encoding.UTF8.GetBytes("order"), "order.txt"));
                    string saved = Path.Combine(app.Folder, "files", "order.txt");
                    App.WaitUntil(() => app.ControlText("labelPathAndName") == saved);

                    app.Ui(() => App.Click(app.Form, "buttonOpenFolder"));

                    // The test waits for the args file before reading it, because File.ReadAllText
                    // would throw on a missing file.
                    App.WaitUntil(() => File.Exists(explorer + ".args"));
                    // The expected text is "/select," directly followed by the saved path, with
                    // the newline that echo adds.
                    App.WaitUntil(() => File.ReadAllText(explorer + ".args") == "/select," + saved + "\n");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void AboutShowsVersionAndLicenceStateAndOpensTheDisclaimer()
        {
            var seen = new List<string>();
            // The callback only records the two labels and returns false, so App still closes the
            // About dialog itself.
            Func<Form, bool> aboutTexts = f =>
            {
                if (f is AboutForm)
                {
                    seen.Add(App.Find<Label>(f, "labelVersion").Text);
                    seen.Add(App.Find<Label>(f, "LblLicense").Text);
                }
                return false;
            };
            using (var app = new App(s => { }, aboutTexts))
            {
                // The About texts are already recorded when the constructor returns from its wait
                // for the window to show.
                Assert.Equal("scanMELVINEX Version: 1.0.0.0", seen[0]);
                Assert.StartsWith("No License.", seen[1]);

                // Post starts the click without waiting, because a click that shows a dialog can
                // keep the UI thread from returning to Invoke.
                app.Post(() => App.Click(app.Form, "buttonAbout"));
                // From here on, About and the disclaimer stay open for the test; Dispose closes
                // them last opened first, then the window.
                app.OnDialog = f => f is AboutForm || f is DisclaimerForm;
                AboutForm about = app.WaitForForm<AboutForm>();
                app.Post(() => App.Click(about, "buttonDisclaimer"));
                app.WaitForForm<DisclaimerForm>();
            }
            seen.Clear();
            // The stored key does not match the company ID and text, so the licence label reports
            // it as wrong and names the key, ID and text.
            using (var app = new App(s => { s.CompanyID = "4711"; s.CompanyText = "ACME"; s.LK = "0123456789ABCDEF0123456789ABCDEF"; }, aboutTexts))
            {
                Assert.Equal("Wrong License Key: 0123456789ABCDEF0123456789ABCDEF for 4711/ACME!", seen[1]);
            }
        }

        [Fact]
        public void ChangedLicenceKeyIsCheckedAgainOnSave()
        {
            int abouts = 0;
            // The callback counts each About dialog; the first one comes at startup, hence the
            // wait for 1.
            using (var app = new App(s => { }, f => { if (f is AboutForm) abouts++; return false; }))
            {
                App.WaitUntil(() => abouts == 1);
                app.Post(() => App.Click(app.Form, "buttonSettings"));
                SettingsForm settings = app.WaitForForm<SettingsForm>();
                // A changed key saved from the settings shows About a second time and is stored.
                app.Ui(() => App.Find<TextBox>(settings, "TxtBoxLK").Text = "0123456789ABCDEF");
                app.Post(() => App.Click(settings, "buttonSave"));

                App.WaitUntil(() => abouts == 2);
                App.WaitUntil(() => new XmlServerDB().Load().LK == "0123456789ABCDEF");
            }
        }

        [Fact]
        public void DeclinedDisclaimerEndsTheProgramAndAnAcceptedOneIsKept()
        {
            // The callback clicks decline and returns true, so App does not accept the disclaimer
            // itself, and the program ends.
            using (var app = new App(null, f => { if (f is DisclaimerForm) App.Click(f, "buttonDecline"); return f is DisclaimerForm; }))
            {
                App.WaitUntil(() => app.Ended);
            }
            // Closing the disclaimer without an answer ends the program as well.
            using (var app = new App(null, f => { if (f is DisclaimerForm) f.Close(); return f is DisclaimerForm; }))
            {
                App.WaitUntil(() => app.Ended);
            }
            int disclaimers = 0;
            // A stored "decline" makes the disclaimer show again; App accepts it, so "accept" is
            // saved.
            using (var app = new App(s => { s.Disclaimer = "decline"; }))
            {
                Assert.Equal("accept", new XmlServerDB().Load().Disclaimer);
            }
            // With "accept" stored no disclaimer shows, so the counter stays 0.
            using (var app = new App(s => { s.Disclaimer = "accept"; }, f => { if (f is DisclaimerForm) disclaimers++; return false; }))
            {
                Assert.Equal(0, disclaimers);
            }
        }
    }
}
