using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ScanMELVINEX.Forms;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// Runs the main window as Program.Main does (new Form1, Application.Run) on a UI thread of its
    /// own, with its settings in a fresh folder. Like a user, it accepts the disclaimer, closes the
    /// About dialog and closes message boxes, whose texts it keeps in Messages.
    /// </summary>
    public sealed class App : IDisposable
    {
        private static int _nextPort = 6200;

        private readonly Thread _uiThread;
        private readonly ManualResetEventSlim _shown = new ManualResetEventSlim();
        private readonly ManualResetEventSlim _ended = new ManualResetEventSlim();
        private Control _invoker;
        private bool _handling;
        private bool _disposed;

        public Form1 Form { get; private set; }
        public string Folder { get; }
        public ServerSettings Settings { get; }
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Handles a dialog before the user-like defaults do; true when it did.
        /// </summary>
        public Func<Form, bool> OnDialog { get; set; }

        /// <param name="pConfigure">changes the stored settings before the start; null starts with
        /// no settings at all, as a first start does</param>
        public App(Action<ServerSettings> pConfigure = null, Func<Form, bool> pOnDialog = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "scanmelvinex-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            OnDialog = pOnDialog;

            if (pConfigure != null)
            {
                var xmlServerDB = new XmlServerDB();
                Settings = xmlServerDB.Load();
                Settings.Disclaimer = "accept";
                Settings.Port = Interlocked.Add(ref _nextPort, 2);
                Settings.PortForFileTransfer = Settings.Port + 1;
                Settings.SaveToDirectory = Path.Combine(Folder, "files");
                pConfigure(Settings);
                xmlServerDB.Save(Settings);
            }

            _uiThread = new Thread(Run);
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.IsBackground = true;
            _uiThread.Start();
            if (!_shown.Wait(60000))
            {
                throw new TimeoutException("the main window did not show");
            }
        }

        public int Port => Settings?.Port ?? 6069;
        public int FilePort => Settings?.PortForFileTransfer ?? 6070;
        public bool Ended => _ended.IsSet;

        private void Run()
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => HandleDialogs();
                timer.Start();
                _invoker = new Control();
                _invoker.CreateControl();
                // Mono's WindowsFormsSynchronizationContext posts every continuation of an await,
                // on whichever thread, to one control made on the first thread that used it. In the
                // program that is its one UI thread; here each App has its own, so it is this one.
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, _invoker);
                Form = new Form1();
                Form.Shown += (s, e) => _shown.Set();
                Form.FormClosed += (s, e) => _shown.Set();
                Application.Run(Form);
            }
            _ended.Set();
        }

        private void HandleDialogs()
        {
            if (_handling || _disposed)
            {
                return;
            }
            _handling = true;
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form == Form || !form.Visible || (OnDialog != null && OnDialog(form)))
                    {
                        continue;
                    }
                    if (form is DisclaimerForm)
                    {
                        Click(form, "buttonAccept");
                    }
                    else if (form is AboutForm)
                    {
                        form.Close();
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(form));
                        form.Close();
                    }
                }
            }
            finally
            {
                _handling = false;
            }
        }

        public static string MessageText(Form pMessageBox)
        {
            FieldInfo field = pMessageBox.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return (string)field.GetValue(pMessageBox);
        }

        public static T Find<T>(Control pParent, string pName) where T : Control
        {
            return (T)pParent.Controls.Find(pName, true).Single();
        }

        /// <summary>clicks the button, after choosing the tab that holds it, as a user does</summary>
        public static void Click(Control pParent, string pButton)
        {
            Button button = Find<Button>(pParent, pButton);
            for (Control control = button; control != null; control = control.Parent)
            {
                if (control is TabPage page)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            button.PerformClick();
        }

        /// <summary>runs the function on the UI thread</summary>
        public T Ui<T>(Func<T> pFunction)
        {
            return (T)_invoker.Invoke(pFunction);
        }

        public void Ui(Action pAction)
        {
            _invoker.Invoke(pAction);
        }

        /// <summary>starts the action on the UI thread without waiting, e.g. a click that opens a dialog</summary>
        public void Post(Action pAction)
        {
            _invoker.BeginInvoke(pAction);
        }

        public string ControlText(string pName)
        {
            return Ui(() => Find<Control>(Form, pName).Text);
        }

        public List<string> ListItems()
        {
            return Ui(() => Find<ListBox>(Form, "listBoxMessages").Items.Cast<object>().Select(i => i.ToString()).ToList());
        }

        public string ClipboardText()
        {
            return Ui(() => Clipboard.GetText());
        }

        /// <summary>the open dialog of that type, once it shows</summary>
        public T WaitForForm<T>() where T : Form
        {
            T form = null;
            WaitUntil(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            return form;
        }

        public static void WaitUntil(Func<bool> pCondition, int pMilliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(pMilliseconds);
            while (!pCondition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("condition not met in time");
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends text as the phone does and returns the reply: what arrives until the line is quiet.
        /// pThen follows on the same connection a moment later.
        /// </summary>
        public static string Send(int pPort, string pText, int pQuietMilliseconds = 700, string pThen = null)
        {
            using (var client = new TcpClient("127.0.0.1", pPort))
            {
                NetworkStream stream = client.GetStream();
                byte[] bytes = Encoding.UTF8.GetBytes(pText);
                stream.Write(bytes, 0, bytes.Length);
                if (pThen != null)
                {
                    Thread.Sleep(300);
                    bytes = Encoding.UTF8.GetBytes(pThen);
                    stream.Write(bytes, 0, bytes.Length);
                }

                var reply = new MemoryStream();
                byte[] buffer = new byte[65536];
                client.ReceiveTimeout = 15000;
                int read = stream.Read(buffer, 0, buffer.Length);
                client.ReceiveTimeout = pQuietMilliseconds;
                try
                {
                    while (read > 0)
                    {
                        reply.Write(buffer, 0, read);
                        read = stream.Read(buffer, 0, buffer.Length);
                    }
                }
                catch (IOException)
                {
                    // quiet: the reply is complete
                }
                return Encoding.UTF8.GetString(reply.ToArray());
            }
        }

        /// <summary>sends without waiting for a reply, e.g. to the file port</summary>
        public static void SendOnly(int pPort, string pText)
        {
            using (var client = new TcpClient("127.0.0.1", pPort))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(pText);
                client.GetStream().Write(bytes, 0, bytes.Length);
                client.Client.Shutdown(SocketShutdown.Send);
                Thread.Sleep(300);
            }
        }

        /// <summary>a FileTransfer XML as the phone sends it, its content the XML of pContent</summary>
        public static string Transfer(FileTransfer.TransferType pType, object pContent, string pName = "")
        {
            byte[] bytes = pContent as byte[] ?? Encoding.UTF8.GetBytes(Main.SerializeToXML(pContent));
            return Main.SerializeToXML(new FileTransfer { transferType = pType, Name = pName, ByteContent = bytes, Size = bytes.Length });
        }

        public void Dispose()
        {
            _disposed = true;
            // a user closes the open dialogs, the last opened first, then the window
            string error = null;
            for (int i = 0; i < 20 && !_ended.IsSet && !Form.IsDisposed; i++)
            {
                try
                {
                    Post(() =>
                    {
                        if (!CloseLastDialog())
                        {
                            Form.Close();
                        }
                    });
                }
                catch (InvalidOperationException ex)
                {
                    error = ex.Message;
                }
                _ended.Wait(1000);
            }
            // under Mono the loop may outlive a closed window that showed message boxes from a
            // dialog; the window itself must be gone
            if (!_ended.IsSet && !Form.IsDisposed)
            {
                throw new TimeoutException("the main window did not close " + error);
            }
        }

        private bool CloseLastDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && (f.Visible || f.Modal));
            dialog?.Close();
            return dialog != null;
        }
    }
}
