/*
 * Receives scans from a mobile device over TCP or Bluetooth, lists them newest first, copies them
 * to the clipboard and can type them into another application's window. Form1_Load loads the XML
 * settings and copies them into the SQLite database, runs the disclaimer and licence checks, then
 * starts the TCP command listener and a separate file-transfer thread. A QR code holding the
 * connection parameters is shown for the device to scan. Text from either channel reaches
 * Listener_BarcodeScanned: it first tries to read the text as a FileTransfer and pass it to
 * GetData, which writes files, rebuilds database tables or fills _keyAndValueList for ToClipboard.
 * Worker threads reach the controls through Invoke with TextInvoker, and all parts read and change
 * the one shared _serverSettings object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Management.Automation;
using System.Text;

namespace ScanMELVINEX
{
    public partial class Form1 : Form
    {
        #region windows API Dllimport

        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Reads up to count characters of a window title into the builder;
        /// GetCurrentProgramAndFile uses it to compare the titles of notepad, Excel and Word
        /// windows.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);
        /// <summary>
        /// Brings a window to the foreground, so that keys from SendKeysToWindow or a reopened file
        /// from OpenFileAfterTransfer land in the intended window.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true)]
        private static extern int SetForegroundWindow(IntPtr point);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Win32 ShowWindow; it is called with SW_RESTORE so a minimized target window is restored
        /// before keys are typed into it.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Standard ShowWindow command values; of these, only SW_RESTORE is passed anywhere in this
        /// class.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZE = 6;
        private const int SW_SHOWMINNOACTIVE = 7;
        private const int SW_SHOWNA = 8;
        private const int SW_RESTORE = 9;
        #endregion

        /// <summary>
        /// class for saving server settings -> xml
        /// </summary>
        private XmlServerDB xmlServerDB;

        /// <summary>
        /// server Settings
        /// </summary>
        private ServerSettings _serverSettings;

        /// <summary>
        /// Liste aus DB mit ServerSendParameter
        /// </summary>
        private List<Database.clsServerSendParameter> _sendParameterList;

        /// <summary>
        /// Datenbank, sichert XML -> DB
        /// </summary>
        private Database.ScanMelvinexDatabase database;

        /// <summary>
        /// Datenbankobjekt in welchem die Serversettings, mit kleingeschriebenen Variablen, abgesichert werden
        /// </summary>
        private Database.ServerDB serverDB;

        private string _currentProgram = string.Empty;
        /// <summary>
        /// Counts list insertions made by SetBarcodeText. Every hundredth count triggers a
        /// test-mode action while unlicensed.
        /// </summary>
        private int _scans;

        #region Constants & Variables & communication stuff

        /// <summary>
        /// Client request licence valid?
        /// </summary>
        private const string CLIENTANFRAGE_LIZENZ = "IsLicenseValid";
        /// <summary>
        /// Client request ping?
        /// </summary>
        private const string CLIENTANFRAGE_PING = "Ping";

        /// <summary>
        /// Command-channel listener created in InitSocketScanner. Its bound endpoint goes into the
        /// WiFi QR string, and it raises BarcodeScanned and OnAnfrage.
        /// </summary>
        private SocketListener m_Socket;
        /// <summary>
        /// Worker thread that runs ListenerThread, the accept loop for file transfers;
        /// CloseFileServer aborts it.
        /// </summary>
        private Thread thdListener;
        /// <summary>
        /// TCP listener for file transfers, created inside ListenerThread. buttonSettings_Click
        /// compares its endpoint with the configured one to decide whether to restart it.
        /// </summary>
        private TcpListener Listener;

        /// <summary>
        /// list for saving giroscan strings,.....
        /// </summary>
        private List<Classes.NameAndValue> _keyAndValueList;
        private List<KeyValuePair<string, string>> _keyValuePairs;

        /// <summary>
        /// Each InitBluetoothServer call replaces this with a new instance; text it receives is
        /// routed to the string overload of Listener_BarcodeScanned.
        /// </summary>
        private Classes.BluetoothServer _bluetoothServer;
        /// <summary>
        /// Set at load when a central adapter is detected. StartBluetoothServer and
        /// StopBluetoothServer do nothing unless both this and _bluetoothIsEnabled are true.
        /// </summary>
        private bool _bluetoothIsAvailable;
        /// <summary>
        /// Whether the adapter is switched on; set at load and set again by
        /// GreateAndSetQRCodeBlString depending on whether a primary radio exists.
        /// </summary>
        private bool _bluetoothIsEnabled;
        /// <summary>
        /// True while Form1_Load runs. GreateAndSetQRCodeBlString does nothing while it is set, so
        /// the Bluetooth connection text is built only once load has found Bluetooth switched on.
        /// </summary>
        private bool _isFormStart;
        /// <summary>
        /// True means the QR panel (splitContainer1.Panel2) is hidden; TogglePanel flips it, and
        /// SetWindowDeminsion and SetBarcodeText read it.
        /// </summary>
        private bool isCollapsed;
        /// <summary>
        /// Mirrors the checkbox and the StartInSmallWindow setting; it selects the compact layout
        /// in SetWindowDeminsion.
        /// </summary>
        private bool isStartInSmallWindow;
        /// <summary>
        /// Network availability, measured once at load; InitServers starts the listeners only when
        /// it is true.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// Loop flag of ListenerThread: set to true after the listener starts and cleared on form
        /// close so the polling loop ends.
        /// </summary>
        private bool goon;
        /// <summary>
        /// Session object reused across giro scans; ALFBankTransfer creates it and logs in when it
        /// is missing or not logged in.
        /// </summary>
        private Classes.ALFbanco ALF;
        #endregion

        #region initialize

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Settings load first because every later step reads or writes
        /// _serverSettings. The disclaimer can end the load early through Close. Servers start only
        /// after acceptance. The radio handlers are attached last, so setting their initial state
        /// does not rebuild the connection or restart Bluetooth.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            _isFormStart = true;
            xmlServerDB = new XmlServerDB();
            _serverSettings = xmlServerDB.Load();
            // Starts empty; each incoming scan replaces it with a fresh list before GetData fills
            // it.
            _keyAndValueList = new List<ScanMELVINEX.Classes.NameAndValue>();

            #region database

            //DB init
            database = new ScanMELVINEX.Database.ScanMelvinexDatabase();

            //take version (assembly)
            string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            //send parameters liste holen
            _sendParameterList = database.GetItems<Database.clsServerSendParameter>().ToList();

            //wenn Parameter noch nicht in DB gespeichert sind
            if (!_sendParameterList.Any())
            {
                // First run: the database creates its send-parameter rows with the current
                // assembly version, and they are read back so the list holds the stored rows.
                database.CreateSendParameters(assemblyVersion);
                _sendParameterList = database.GetItems<Database.clsServerSendParameter>().ToList();
            }
            else
            {
                // On every later start, each stored row is flagged IsNewVersion and stamped with
                // the running version and saved, even when the version has not changed.
                for (int i = 0; i < _sendParameterList.Count; i++)
                {
                    _sendParameterList[i].IsNewVersion = true;
                    _sendParameterList[i].Version = assemblyVersion;
                    database.SaveItem(_sendParameterList[i]);
                }
            }

            #endregion

            #region db and server connection initialize

            // check wifi connection
            isConnected = ScanMELVINEX.Classes.IPAddressExtensions.IsAvailableNetworkActive();
            // take default gateway
            _serverSettings.Gateway = Classes.IPAddressExtensions.GetDefaultGateway();
            // take first IPv4 address
            _serverSettings.ServerIP = Classes.IPAddressExtensions.GetLocalIpAddress();
            #endregion

            #region password

            // Generates a new connection password on each start when configured. When encryption
            // is on, this value is appended to the WiFi and Bluetooth QR strings.
            if (_serverSettings.NewPasswordAtProgrammStart)
            {
                // If Main.IsNumeric rejects the stored length, a length of 21 characters is used
                // and kept in the settings.
                if (!Main.IsNumeric(_serverSettings.PasswordLength))
                {
                    _serverSettings.PasswordLength = 21;
                }
                _serverSettings.Password = Main.GetRandomAlphanumericString(_serverSettings.PasswordLength);
            }

            #endregion

            #region disclaimer

            //no settings exists, get disclaimer (diclaimermessage will be written to settings in success accept disclaimer 
            if (string.IsNullOrEmpty(_serverSettings.Disclaimer) || _serverSettings.Disclaimer == "decline")
            {
                // Shown only when no disclaimer answer is stored or the stored answer is decline;
                // any other stored value skips the dialog. The outcome is read from the
                // application settings, not from the dialog result.
                ScanMELVINEX.Forms.DisclaimerForm disclaimerForm = new ScanMELVINEX.Forms.DisclaimerForm();
                disclaimerForm.ShowDialog();
                // Accepted?
                var strDisclaimer = Properties.Settings.Default.disclaimer;
                // disclaimer declined -> close programm
                if (strDisclaimer == "decline")
                {
                    // Closing from Load ends startup before any listener or Bluetooth server is
                    // created.
                    Close();
                    return;
                }
                // disclaimer accepted -> save settings and go
                else if (strDisclaimer == "accept")
                {
                    // Only this branch records acceptance in the server settings; the value is
                    // saved to XML further down, where the servers start.
                    _serverSettings.Disclaimer = "accept";
                }
                // disclaimer breaked -> close programm
                else
                {
                    // Any other value, for example when the dialog was closed without a choice, is
                    // handled like a decline.
                    Close();
                    return;
                }
            }

            #endregion

            #region licence

            // Lizenz.Check sets the static licence state from the settings. When unlicensed, the
            // About form opens here, and SetBarcodeText later adds test-mode actions.
            Lizenz.Check(_serverSettings);
            if (!Lizenz.Licensed)
            {
                AboutForm _About = new AboutForm();
                _About.ShowDialog();
            }

            #endregion

            // start server
            if (_serverSettings.Disclaimer == "accept")
            {
                // Passes the save directory through Main.CheckFolderPath. GetFileName later
                // appends file names straight onto this value.
                _serverSettings.SaveToDirectory = Main.CheckFolderPath(_serverSettings.SaveToDirectory);
                // Saves the accepted disclaimer, any new password and the detected addresses
                // before the listeners read them.
                xmlServerDB.Save(_serverSettings);
                // The command listener and the file thread start only on this path. A stored
                // non-empty disclaimer other than accept reaches the rest of load without servers.
                InitServers(_serverSettings);
            }

            #region others

            // Gray means no scan yet; SetStateGood and SetStateFault later turn the button green
            // or red.
            buttonState.BackColor = Color.Gray;
            // Stays hidden until WriteTextSafe shows a saved path.
            buttonOpenFolder.Visible = false;
            labelSavedTo.Visible = false;

            //load smallwindow seting or not
            isStartInSmallWindow = _serverSettings.StartInSmallWindow;
            // The designer attaches CheckedChanged to this checkbox, so a change here runs
            // checkBoxStartInSmallWindow_CheckedChanged. That saves the settings and resizes the
            // form once before the explicit call below.
            checkBoxStartInSmallWindow.Checked = _serverSettings.StartInSmallWindow;

            //set width and hieght
            SetWindowDeminsion();

            // Uses the first stored server row or a new one. The settings are copied into it and
            // saved, so the database keeps one mirrored copy of the XML settings.
            serverDB = database.GetItems<Database.ServerDB>().FirstOrDefault();
            if (serverDB == null)
            {
                serverDB = new Database.ServerDB();
            }
            SetServerSettingsToDB();
            database.SaveItem<Database.ServerDB>(serverDB);

            buttonAttachFile.Visible = _serverSettings.ShowAttachFileButton;
            // Both radio states are set before their handlers are attached on the next lines, so
            // this initial selection does not trigger RadioButton_CheckedChanged.
            radioButtonWiFi.Checked = _serverSettings.UseWiFiConnection;
            radioButtonBluetooth.Checked = !_serverSettings.UseWiFiConnection;
            radioButtonWiFi.CheckedChanged += RadioButton_CheckedChanged;
            radioButtonBluetooth.CheckedChanged += RadioButton_CheckedChanged;

            #endregion
            // Blocks on the async adapter check through Result. The answer gates every later
            // Bluetooth start and stop.
            _bluetoothIsAvailable = Classes.BluetoothHelper.IsCentralBlAdapterAvailable().Result;

            #region using bluetooth, not using wifi

            // Bluetooth mode adds a Bluetooth server. InitServers above has already started the
            // WiFi listeners whenever the network was up, whichever mode is chosen.
            if (!_serverSettings.UseWiFiConnection)
            {
                // start bluetooth server
                if (_bluetoothIsAvailable && !_serverSettings.UseWiFiConnection)
                {
                    // Checks whether the adapter is switched on, again blocking on Result.
                    _bluetoothIsEnabled = Classes.BluetoothHelper.IsBlAdapterOn().Result;

                    if (!_bluetoothIsEnabled)
                    {
                        // The user can open the system Bluetooth settings page, but no server
                        // starts in this session; the reason is written to the QR text box
                        // instead.
                        DialogResult dialogResult = MessageBox.Show("Bluetooth is off. Make it on and restart this Programm. Open settings?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            StartBluetoothSettings();
                        }
                        var message = "Bluetooth is not enabled. Check your PC settings.";
                        textBoxQRCode.Text = message;
                    }
                    else
                    {
                        // Cleared before InitBluetoothServer so that GreateAndSetQRCodeBlString,
                        // which does nothing during form start, builds the connection string.
                        _isFormStart = false;
                        InitBluetoothServer();
                    }
                }
                else
                {
                    // No adapter: the message is shown in a box and also becomes the QR text,
                    // because any text in that box is rendered as a QR code.
                    var message = "No Bluetooth hardware found. Check your PC settings.";
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    textBoxQRCode.Text = message;
                }
            }
            #endregion
            // Ends the start phase on every path that gets this far.
            _isFormStart = false;
        }

        /// <summary>
        /// Opens the system Bluetooth settings page through its ms-settings URI. Because the method
        /// is async void, callers continue without waiting for it.
        /// </summary>
        private async void StartBluetoothSettings()
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:bluetooth"));
        }

        /// <summary>
        /// Both radio buttons share this handler, and both fire on a switch. The button being
        /// unchecked fails the Checked test, so the work runs once per switch.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                // The branch is chosen by the Tag strings set in the designer, not by the
                // captions.
                if ((string)rb.Tag == "WIFI")
                {
                    // Writes the WiFi connection string to the text box, which re-renders the QR
                    // code. Setting isCollapsed to true before TogglePanel forces the panel open
                    // so the new code is visible.
                    GreateAndSetQRCodeWiFiString();
                    _serverSettings.UseWiFiConnection = rb.Checked;
                    isCollapsed = true;
                    TogglePanel();

                }
                else if ((string)rb.Tag == "BLUETOOTH")
                {
                    // Builds the Bluetooth string and forces the panel open. It then stops any
                    // running Bluetooth server and creates and starts a new one.
                    GreateAndSetQRCodeBlString();
                    _serverSettings.UseWiFiConnection = !rb.Checked;
                    isCollapsed = true;
                    TogglePanel();
                    _bluetoothServer?.StopListening();
                    InitBluetoothServer();
                }
                // The chosen mode is written to XML at once, so the next start uses it.
                xmlServerDB.Save(_serverSettings);
            }
        }

        #endregion

        #region closing

        /// <summary>
        /// Clears goon so the file thread's polling loop exits on its next pass, then stops the
        /// Bluetooth server and the command listener.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            goon = false;
            StopBluetoothServer();
            CloseSocket();
        }

        #endregion

        /// <summary>
        /// start servers if network available
        /// </summary>
        /// <param name="pServersettings"></param>
        private void InitServers(ServerSettings pServersettings)
        {
            // Both listeners depend on the connectivity flag measured at load. Without a network,
            // the message also becomes the QR code.
            if (isConnected)
            {
                // Passes the form's own settings field by reference to the socket listener.
                InitSocketScanner(ref _serverSettings);
                InitFileServer();
            }
            else
            {
                var message = "No Network. Please connect to Network and start again.";
                MessageBox.Show(message);
                textBoxQRCode.Text = message;
            }
        }

        #region controls

        /// <summary>
        /// QR code help
        /// </summary>
        private void labelInstruct_Click(object sender, System.EventArgs e)
        {
            // Opens the help page through the shell; any failure is ignored.
            try
            {
                System.Diagnostics.Process.Start("https://www.scanner-vendor.example/index.php?option=com_content&view=article&id=41");
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// start app in small window?
        /// </summary>
        private void checkBoxStartInSmallWindow_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the choice at once and reapplies the layout, so it takes effect now and on the
            // next start.
            isStartInSmallWindow = checkBoxStartInSmallWindow.Checked;
            _serverSettings.StartInSmallWindow = isStartInSmallWindow;
            xmlServerDB.Save(_serverSettings);
            SetWindowDeminsion();
        }

        /// <summary>
        /// set window with and height
        /// </summary>
        private void SetWindowDeminsion()
        {
            //if small window checked
            if (isStartInSmallWindow)
            {
                // Compact layout: the size is fixed and also set as the minimum, and the QR panel
                // and its controls are hidden. isCollapsed is not changed here, so leaving compact
                // mode restores the panel state from before.
                Size = new Size(401, 221);
                MinimumSize = new Size(401, 221);
                splitContainer1.Panel2Collapsed = true;
                buttonCollapse.Text = " ";
                buttonCollapse.Visible = false;
                buttonSaveQRCode.Visible = false;
            }
            //if not checked
            else
            {
                // Normal layout. MinimumSize is not reset here, so after compact mode it stays at
                // 401 by 221.
                Size = new Size(700, 530);
                if (isCollapsed)
                {
                    // The panel's visibility, the arrow text and the save button follow
                    // isCollapsed, the same way TogglePanel sets them.
                    splitContainer1.Panel2Collapsed = true;
                    buttonCollapse.Text = "<";
                    buttonSaveQRCode.Visible = false;
                }
                else
                {
                    buttonSaveQRCode.Visible = true;
                    splitContainer1.Panel2Collapsed = false;
                    buttonCollapse.Text = ">";
                }
                buttonCollapse.Visible = true;
            }
        }

        #endregion

        #region FileServer

        /// <summary>
        /// start the tcp file server
        /// </summary>
        private void InitFileServer()
        {
            // IsBackground is not set, so this is a foreground thread that keeps the process alive
            // until ListenerThread returns.
            thdListener = new Thread(new ThreadStart(ListenerThread));
            thdListener.Start();
        }

        /// <summary>
        /// stop the TPC Fileserver
        /// </summary>
        private void CloseFileServer()
        {
            // Calls Abort again and again, up to 200 times, while the thread is still alive. A
            // count above 190 is reported in a message box, and the TCP listener is stopped
            // afterwards.
            if (thdListener != null)
            {
                int _counter = 0;
                while (thdListener.IsAlive && _counter < 200)
                {
                    _counter++;
                    try
                    {
                        thdListener.Abort();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message);
                    }
                }
                if (_counter > 190) System.Windows.Forms.MessageBox.Show("Abort:" + _counter.ToString());
                Listener?.Stop();
            }
        }

        /// <summary>
        /// tcp file server thread
        /// </summary>
        private void ListenerThread()
        {
            // Resets the shared field first; buttonSettings_Click treats a null Listener as
            // nothing to restart.
            Listener = null;

            try
            {
                // Binds to the detected local IP and the file-transfer port. A failure is only
                // written to the console, and the loop below still runs.
                Listener = new TcpListener(_serverSettings.ServerIP, _serverSettings.PortForFileTransfer);
                Listener.Start();
            }
            catch (Exception exc)
            {
                Console.WriteLine("FILE thread 1 " + exc.Message);
            }

            goon = true;

            // Polls Pending instead of blocking in AcceptTcpClient, so clearing goon ends the loop
            // on its next pass; the loop does not sleep between polls.
            while (goon)
            {
                TcpClient Client = null;
                NetworkStream ns = null;

                try
                {
                    if (Listener.Pending())
                    {
                        // Each connection carries one XML-serialized FileTransfer, read straight
                        // from the stream. GetData handles it on this worker thread before the
                        // connection is shut down.
                        Client = Listener.AcceptTcpClient();
                        ns = Client.GetStream();
                        XmlSerializer s = new XmlSerializer(typeof(FileTransfer));
                        FileTransfer _fileTransfer = (FileTransfer)s.Deserialize(ns);
                        GetData(ref _fileTransfer);

                        ns.Close();
                        ns.Dispose();
                        Client.Client.Shutdown(SocketShutdown.Both);
                        Client.Close();
                        Client.Dispose();
                    }
                }
                catch (Exception exc)
                {
                    // A failed transfer closes whatever was opened, and the loop goes on to the
                    // next client.
                    ns?.Close();
                    Client?.Close();
                }
            }
        }

        /// <summary>
        /// liest die empfangenen Daten und erstellt Datei(en)
        /// </summary>
        /// <param name="pFileTransfer">FileTransfer-Objekt</param>
        /// <returns>datei sepeichert unter...</returns>
        private string GetData(ref FileTransfer pFileTransfer)
        {
            // Branches on transferType. Scan types add name/value pairs to _keyAndValueList, then
            // a P1 entry holding the raw barcode and an empty array marker, both of which
            // ToClipboard treats specially. File types write to disk. The return value is the
            // barcode value, or empty for file and config transfers, so callers list nothing for
            // those.
            ScanMELVINEX.Classes.TransferObject _transferObject = new ScanMELVINEX.Classes.TransferObject();
            string _transfer = "";
            string _path = "";
            Classes.NameAndValue _nameValue;

            switch (pFileTransfer.transferType)
            {
                case FileTransfer.TransferType.SCANONLY:
                    //bild mit barcode
                    _transferObject = Main.ByteArrayToObject<ScanMELVINEX.Classes.TransferObject>(pFileTransfer.ByteContent);
                    // SCANONLY records only the barcode value; no lines are listed here, and the
                    // caller shows the returned value.
                    _transfer = _transferObject.Barcode_Value;
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "P1";
                    _nameValue.Value = _transfer;
                    _keyAndValueList.Add(_nameValue);
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "array";
                    _nameValue.Value = "";
                    _keyAndValueList.Add(_nameValue);
                    break;
                case FileTransfer.TransferType.FILE:
                    // GetFileName picks a free path in the save directory and shows it.
                    // OpenOrCreate is used, but the chosen name normally does not exist yet.
                    _path = GetFileName(pFileTransfer.Name);
                    FileStream fs = new FileStream(_path, FileMode.OpenOrCreate, FileAccess.Write);
                    fs.Write(pFileTransfer.ByteContent, 0, pFileTransfer.ByteContent.Length);
                    pFileTransfer.Dispose();
                    fs.Close();
                    fs.Dispose();
                    // When configured, opens the received file, or brings forward a window that
                    // already shows it.
                    if (_serverSettings.OpenFileAfterTransfer && !string.IsNullOrEmpty(_path) && File.Exists(_path))
                        OpenFileAfterTransfer(_path);
                    break;
                case FileTransfer.TransferType.CONFIGXML:
                    // Config files are written to disk first, whatever their extension.
                    _path = GetFileName(pFileTransfer.Name);
                    FileStream _file = new FileStream(_path, FileMode.OpenOrCreate, FileAccess.Write);
                    _file.Write(pFileTransfer.ByteContent, 0, pFileTransfer.ByteContent.Length);
                    pFileTransfer.Dispose();
                    _file.Close();
                    _file.Dispose();
                    // Only a file with the .xml extension goes on to RefreshDatabase; any other
                    // extension returns empty after the file has been saved.
                    string _type = Main.getFileType(pFileTransfer.Name);
                    if (!_type.Equals(".xml"))
                    {
                        return "";
                    }
                    // RefreshDatabase runs on a pool thread and is not awaited, so GetData returns
                    // before the tables are rebuilt.
                    RefreshDatabase(_path);
                    break;
                case FileTransfer.TransferType.SCANGIRO:
                    // Giro payload: FillDictionary fills GiroDictionary, and each of its entries
                    // becomes both a name/value pair and two list lines.
                    Classes.GiroScan _giroScan = Main.ByteArrayToObject<ScanMELVINEX.Classes.GiroScan>(pFileTransfer.ByteContent);
                    _giroScan.FillDictionary();
                    _transfer = _giroScan.Barcode_Value;
                    foreach (KeyValuePair<string, string> x in _giroScan.GiroDictionary)
                    {
                        _nameValue = new Classes.NameAndValue();
                        _nameValue.Name = x.Key;
                        _nameValue.Value = x.Value;
                        _keyAndValueList.Add(_nameValue);
                        if (listBoxMessages.InvokeRequired)
                        {
                            // The value is inserted at index 0 first and the key after it, so in
                            // the newest-first list the key sits above its value. Off the UI
                            // thread, the lines go through SetBarcodeText, which also updates the
                            // state button and the scan counter.
                            this.Invoke(new TextInvoker(SetBarcodeText), new object[] { x.Value + Environment.NewLine });
                            this.Invoke(new TextInvoker(SetBarcodeText), new object[] { x.Key + Environment.NewLine });
                        }
                        else
                        {
                            listBoxMessages.Items.Insert(0, x.Value + Environment.NewLine);
                            listBoxMessages.Items.Insert(0, x.Key + Environment.NewLine);
                        }
                    }
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "P1";
                    _nameValue.Value = _transfer;
                    _keyAndValueList.Add(_nameValue);
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "array";
                    _nameValue.Value = "";
                    _keyAndValueList.Add(_nameValue);
                    // When the ALF interface is enabled, the dictionary goes to ALFBankTransfer.
                    // Its failures are reported and do not stop the scan from being shown.
                    if (_serverSettings.ALF_interface)
                    {
                        try
                        {
                            ALFBankTransfer(_giroScan.GiroDictionary);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("ALF Banco Software is missing or false configured. " + exception.Message);
                        }
                    }
                    break;
                case FileTransfer.TransferType.SCANGS1:
                    // GS1 payload: StringToKeyAndValueList splits the barcode into
                    // NameAndValueList before the value is read. Entries are listed key above
                    // value, as for giro scans.
                    _transferObject = Main.ByteArrayToObject<Classes.TransferObject>(pFileTransfer.ByteContent);
                    _transferObject.StringToKeyAndValueList();
                    _transfer = _transferObject.Barcode_Value;
                    foreach (Classes.NameAndValue nameAndValue in _transferObject.NameAndValueList)
                    {
                        _nameValue = new Classes.NameAndValue();
                        _nameValue.Name = nameAndValue.Name;
                        _nameValue.Value = nameAndValue.Value;
                        _keyAndValueList.Add(_nameValue);
                        if (listBoxMessages.InvokeRequired)
                        {
                            this.Invoke(new TextInvoker(SetBarcodeText), new object[] { nameAndValue.Value + Environment.NewLine });
                            this.Invoke(new TextInvoker(SetBarcodeText), new object[] { nameAndValue.Name + Environment.NewLine });
                        }
                        else
                        {
                            listBoxMessages.Items.Insert(0, nameAndValue.Value + Environment.NewLine);
                            listBoxMessages.Items.Insert(0, nameAndValue.Name + Environment.NewLine);
                        }
                    }
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "P1";
                    _nameValue.Value = _transfer;
                    _keyAndValueList.Add(_nameValue);
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "array";
                    _nameValue.Value = "";
                    _keyAndValueList.Add(_nameValue);
                    break;
                case FileTransfer.TransferType.SCANVALUES:
                    // SCANVALUES uses the same parsing, but shows each pair as one "Name: Value"
                    // line instead of two lines.
                    _transferObject = Main.ByteArrayToObject<ScanMELVINEX.Classes.TransferObject>(pFileTransfer.ByteContent);
                    _transfer = _transferObject.Barcode_Value;
                    _transferObject.StringToKeyAndValueList();
                    foreach (Classes.NameAndValue nameAndValue in _transferObject.NameAndValueList)
                    {
                        _nameValue = new Classes.NameAndValue();
                        _nameValue.Name = nameAndValue.Name;
                        _nameValue.Value = nameAndValue.Value;
                        _keyAndValueList.Add(_nameValue);
                        if (listBoxMessages.InvokeRequired)
                        {
                            this.Invoke(new TextInvoker(SetBarcodeText), new object[] { nameAndValue.Name + ": " + nameAndValue.Value });
                        }
                        else
                        {
                            listBoxMessages.Items.Insert(0, nameAndValue.Name + ": " + nameAndValue.Value);
                        }
                    }
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "P1";
                    _nameValue.Value = _transfer;
                    _keyAndValueList.Add(_nameValue);
                    _nameValue = new Classes.NameAndValue();
                    _nameValue.Name = "array";
                    _nameValue.Value = "";
                    _keyAndValueList.Add(_nameValue);
                    break;
            }
            // For SCANONLY, SCANGIRO, SCANGS1 and SCANVALUES this is the barcode value; for FILE
            // and CONFIGXML it stays empty.
            return _transfer;
        }

        /// <summary>
        /// Replaces database content from a DataSet XML file on a pool thread. It first empties
        /// each known table named in the file, then inserts every row of every non-empty table in
        /// the file, whether known or not.
        /// </summary>
        public async Task RefreshDatabase(string pFilePath)
        {
            await Task.Run(() =>
            {
                System.Data.DataSet dataSet = new System.Data.DataSet();
                // ReadSchema uses the schema embedded in the file, so table and column names come
                // from the file itself.
                dataSet.ReadXml(pFilePath, System.Data.XmlReadMode.ReadSchema);
                //delete all entrys
                foreach (System.Data.DataTable table in dataSet.Tables)
                {
                    switch (table.TableName)
                    {
                        case "ParameterDB":
                            database.DeleteAllItems<Database.ParameterDB>();
                            break;
                        case "RegexDB":
                            database.DeleteAllItems<Database.RegexDB>();
                            break;
                        case "EventDB":
                            database.DeleteAllItems<Database.EventDB>();
                            break;
                        case "ClientDB":
                            database.DeleteAllItems<Database.ClientDB>();
                            break;
                        case "PriorityDB":
                            database.DeleteAllItems<Database.PriorityDB>();
                            break;
                        case "MappingDB":
                            database.DeleteAllItems<Database.MappingDB>();
                            break;
                        case "InventoryDB":
                            database.DeleteAllItems<Database.InventoryDB>();
                            break;
                        case "DynamicAssetDB":
                            database.DeleteAllItems<Database.DynamicAssetDB>();
                            break;
                        case "TransactionDB":
                            database.DeleteAllItems<Database.TransactionDB>();
                            break;
                        case "ScreenDB":
                            database.DeleteAllItems<Database.ScreenDB>();
                            break;
                        case "ElementDB":
                            database.DeleteAllItems<Database.ElementDB>();
                            break;
                    }
                }

                // A second connection to the same database file is opened for the inserts and
                // closed at the end.
                var db = new SQLite.SQLiteConnection(database.Location, true);
                var batchCommand = new SQLite.SQLiteCommand(db);
                //insert all entrys
                foreach (System.Data.DataTable table in dataSet.Tables)
                {
                    // Empty tables are skipped, which also keeps the Rows[0] access below valid.
                    if (table.Rows.Count == 0)
                    {
                        continue;
                    }
                    // For example, table RegexDB with columns A and B gives INSERT into "RegexDB"
                    // ("A", "B") VALUES (@p0, @p1). One command text serves every row of the
                    // table.
                    string sql = "INSERT into " + QuoteIdentifier(table.TableName) + " (";
                    string values = "";
                    // Sized from the first row, which has one item per column.
                    string[] parameterNames = new string[table.Rows[0].ItemArray.Count()];
                    int columnIndex = 0;
                    foreach (System.Data.DataColumn col in table.Columns)
                    {
                        sql += QuoteIdentifier(col.ColumnName) + ", ";
                        values += "@p" + columnIndex + ", ";
                        parameterNames[columnIndex] = "@p" + columnIndex;
                        columnIndex++;
                    }
                    //remove last ", "
                    values = values.Substring(0, values.Length - 2);
                    //remove last ", "
                    sql = sql.Substring(0, sql.Length - 2) + ") VALUES (" + values + ")";
                    batchCommand.CommandText = sql;
                    string Werte = "";
                    try
                    {
                        foreach (System.Data.DataRow row in table.Rows)
                        {
                            for (int i = 0; i < row.ItemArray.Count(); i++)
                            {
                                // Werte keeps the last bound name and value, so the error message
                                // names the value being processed when the failure happened.
                                Werte = parameterNames[i] + " and " + row.ItemArray[i];
                                // Null items are bound as DBNull.
                                batchCommand.Bind(parameterNames[i], row.ItemArray[i] == null ? DBNull.Value : row.ItemArray[i]);
                            }
                            batchCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception x)
                    {
                        // A failure skips the remaining rows of this table only; the next table is
                        // still inserted.
                        System.Windows.Forms.MessageBox.Show(Werte + ": " + x.Message);
                    }
                }
                db.Close();
            });
        }

        /// <summary>
        /// setzt Tabellen- oder Spaltennamen für SQL in Anführungszeichen
        /// </summary>
        private static string QuoteIdentifier(string pName)
        {
            // Doubles any embedded quotes and wraps the name in quotes: my"tab becomes "my""tab",
            // and null becomes "".
            return "\"" + (pName ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Takes the payment fields from the giro dictionary and submits one transfer through the
        /// ALF session. Any status other than the value 6 is shown, and every exception ends in a
        /// message box.
        /// </summary>
        private void ALFBankTransfer(Dictionary<string, string> giroDictionary)
        {
            try
            {
                string _iban = "";
                string _bic = "";
                string _name = "";
                string _amount = "";
                string _reference = "";
                try
                {
                    // While ALF is still null, LoginStatus throws, and the catch below creates a
                    // new session and logs in.
                    if (!ALF.LoginStatus()) { ALF = new Classes.ALFbanco(); ALF.Login(_serverSettings.ALF_user, _serverSettings.ALF_password); }
                }
                catch
                {
                    ALF = new Classes.ALFbanco();
                    ALF.Login(_serverSettings.ALF_user, _serverSettings.ALF_password);
                }
                if (ALF.LoginStatus())
                {
                    foreach (KeyValuePair<string, string> x in giroDictionary)
                    {
                        // Unknown keys are ignored. Reference and Information both fill the
                        // reference, so whichever comes later in the dictionary wins.
                        switch (x.Key)
                        {
                            case "IBAN":
                                _iban = x.Value;
                                break;
                            case "BIC":
                                _bic = x.Value;
                                break;
                            case "Name":
                                _name = x.Value;
                                break;
                            case "Amount":
                                _amount = x.Value;
                                break;
                            case "Reference":
                                _reference = x.Value;
                                break;
                            case "Information":
                                _reference = x.Value;
                                break;
                        }
                    }
                    // Logs in again, if the session needs it, right before the transfer is
                    // submitted.
                    ALF.LoginIfRequired(_serverSettings.ALF_user, _serverSettings.ALF_password);
                    Alf.Banco.NetApi.eStatus _status = ALF.Ueberweisung(_serverSettings.ALF_accountNbr, _iban, _bic, _name, _amount, _reference);
                    if (_status != (Alf.Banco.NetApi.eStatus)6)
                    {
                        System.Windows.Forms.MessageBox.Show(_status.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        #region Files

        /// <summary>
        /// Builds the target path by appending the name to SaveToDirectory without adding a
        /// separator. Path.GetFileName drops any folder part in the name that was sent.
        /// </summary>
        private string GetFileName(string pFileName)
        {
            var filePath = new StringBuilder();
            filePath.Append(_serverSettings.SaveToDirectory);

            //nur der Dateiname wird übernommen, Verzeichnisangaben werden ignoriert
            string _fileNameOnly = String.IsNullOrEmpty(pFileName) ? pFileName : Path.GetFileName(pFileName);

            if (!String.IsNullOrEmpty(_fileNameOnly))
            {
                filePath.Append(_fileNameOnly);
                //wenn datei bereits existiert, fûge (1) bzw (x) dem Dateinamen hinzu, x = +1
                if (File.Exists(filePath.ToString()))
                {
                    // If the name is taken, GetNextFileName finds the first free numbered name,
                    // which is shown. The second call normally returns it unchanged, because that
                    // name does not exist yet.
                    string _tmp = GetNextFileName(filePath.ToString());
                    WriteTextSafe(_tmp);
                    return GetNextFileName(_tmp);
                }
            }
            else
            {
                // Without a name, one is built from the current time as yyyyMMdd_HHmmss.jpg.
                var fileName = string.Format("{0}.jpg", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                filePath.Append(fileName);
            }


            // Shows the chosen path in the footer label, from any thread.
            WriteTextSafe(filePath.ToString());

            return filePath.ToString();
        }

        //wenn datei schon vorhanden, neuen Dateinamen erzeugen
        private string GetNextFileName(string pFileName)
        {
            // For example, if scan.jpg exists it becomes scan(1).jpg; if that exists too,
            // "(1).jpg" is replaced by "(2).jpg", and so on until a name is free. With no
            // extension, the counter goes at the end of the name.
            string _extension = Path.GetExtension(pFileName);
            int _cycle = 0;

            while (File.Exists(pFileName))
            {
                if (_cycle == 0)
                    pFileName = pFileName.Substring(0, pFileName.Length - _extension.Length) + "(" + ++_cycle + ")" + _extension;
                else
                    pFileName = pFileName.Replace("(" + _cycle + ")" + _extension, "(" + ++_cycle + ")" + _extension);
            }

            return pFileName;
        }

        #endregion

        /// <summary>
        /// öffnet Datei wenn schon vorhanden, ansonsten wird neus geöffnet
        /// </summary>
        /// <param name="pFilePath">Datei mit Dateipfad</param>
        private void OpenFileAfterTransfer(string pFilePath)
        {
            // Looks for a window whose title starts with the file name followed by " -". If one is
            // found it is brought forward; otherwise a process is started with the file path as
            // its FileName.
            string _fileName = Path.GetFileName(pFilePath);
            Process _currentProcess = null;
            var processes = Process.GetProcesses();
            foreach (Process _process in processes)
            {
                if (_process.MainWindowTitle.Contains(_fileName))
                {
                    var t = _process.MainWindowTitle;
                    if (t.StartsWith(_fileName + " -", StringComparison.Ordinal))
                    {
                        _currentProcess = _process;
                        break;
                    }
                }
            }

            if (_currentProcess == null)
            {
                _currentProcess = new Process();
                _currentProcess.StartInfo.FileName = pFilePath;
                _currentProcess.Start();
            }
            else
            {
                IntPtr pointer = _currentProcess.MainWindowHandle;
                SetForegroundWindow(pointer);
            }
        }

        #endregion

        #region socket

        /// <summary>
        /// AnfrageEvent Event müssen behandelt werden!!!
        /// </summary>
        private void Listener_OnAnfrage(object sender, AnfrageEventArgs e)
        {
            // Answers the registered client requests: the licence request always gets "1" and ping
            // gets "pong". Other requests get no reply here.
            IListener listener = sender as IListener;
            switch (e.Anfrage)
            {
                case CLIENTANFRAGE_LIZENZ:
                    listener.SendString(e.AnfrageSteller, "1");
                    break;
                case CLIENTANFRAGE_PING:
                    listener.SendString(e.AnfrageSteller, "pong");
                    break;
            }
        }

        private void CloseSocket()
        {
            if (m_Socket != null)
            {
                m_Socket.Stop();
            }
        }

        /// <summary>
        /// Attaches the scan and request handlers and registers the two request strings. It then
        /// writes the WiFi connection string, which reads the listener's endpoint and so must come
        /// after construction, and returns Start's result.
        /// </summary>
        private bool InitSocketScanner(ref ServerSettings pServer)
        {
            m_Socket = new SocketListener(ref pServer);
            m_Socket.BarcodeScanned += new BarcodeEvent(Listener_BarcodeScanned);
            m_Socket.OnAnfrage += new AnfrageEvent(Listener_OnAnfrage);
            m_Socket.AddAnfrage(CLIENTANFRAGE_LIZENZ);
            m_Socket.AddAnfrage(CLIENTANFRAGE_PING);
            GreateAndSetQRCodeWiFiString();
            return m_Socket.Start();
        }

        /// <summary>
        /// Barcode Event Eventhandler
        /// </summary>
        private void Listener_BarcodeScanned(object sender, BarcodeEventArgs e)
        {
            // A null barcode only turns the state button red.
            if (e.Barcode == null)
            {
                SetStateFault();
            }
            else
            {
                var value = string.Empty;
                // A fresh list for each scan, so ToClipboard sees only this scan's pairs.
                _keyAndValueList = new List<Classes.NameAndValue>();
                try
                {
                    // Text that deserializes as a FileTransfer goes through GetData; otherwise the
                    // raw text is used. Control characters are removed from either result when the
                    // setting asks for it.
                    FileTransfer _data = Main.DeserializeFromXML<FileTransfer>(e.Barcode);
                    if (_data != null)
                    {
                        string _transfer = GetData(ref _data);
                        if (_serverSettings.RemoveControlCharacters)
                            value = Main.RemoveControlCharacters(_transfer);
                        else
                            value = _transfer;
                    }
                    else
                    {
                        if (_serverSettings.RemoveControlCharacters)
                            value = Main.RemoveControlCharacters(e.Barcode);
                        else
                            value = e.Barcode;
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                // Empty results, such as file transfers, are not listed, copied or typed.
                if (!string.IsNullOrEmpty(value))
                {
                    SetBarcodeText(value);
                    ToClipboard(value);
                    // Connection strings are listed and copied but never typed into another
                    // window.
                    if (_serverSettings.UseSendKeys && !value.Contains("CONNECTTOPC:"))
                    {
                        SendKeysToWindow(value);
                    }
                }
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// setzt den Scan-Text in die Listbox
        /// </summary>
        /// <param name="pText">Scan-Text</param>
        private void SetBarcodeText(string pText)
        {
            //status
            SetStateGood();
            // A connection string that arrives while the QR panel is open folds the panel instead
            // of being listed. While the panel is folded, it is listed like any other scan.
            if (!isCollapsed && (pText.Contains("CONNECTTOPC:") || pText.Contains("CONNECTBLTOPC:")))
            {
                if (buttonCollapse.InvokeRequired)
                {
                    buttonCollapse.Invoke(new Action(buttonCollapse.PerformClick));
                }
                else
                {
                    buttonCollapse.PerformClick();
                }
            }
            else
            {
                // Off the UI thread, the whole method runs again on the UI thread through Invoke.
                if (listBoxMessages.InvokeRequired)
                    this.Invoke(new TextInvoker(SetBarcodeText), new object[] { pText });
                else
                    listBoxMessages.Items.Insert(0, pText);

                //nach 100 Aufrufen erfolgt eine Meldung
                _scans++;
                // Only while unlicensed: counts 100, 300, 500 and so on insert a test-mode notice,
                // and counts 200, 400 and so on open a prepared mail through the shell instead.
                if (_scans % 100 == 0 && !Lizenz.Licensed)
                {
                    try
                    {
                        if (_scans % 200 == 0)
                        {
                            try
                            {
                                string mailToLink = "mailto:produkte@scanner-vendor.example?subject=Order scanMELVINEX&body=We want to purchase scanMELVINEX. Please get in contact with us.";
                                Process liMail = Process.Start(mailToLink);
                            }
                            catch (Exception exc) { MessageBox.Show("Mail system not supported!"); }
                        }
                        else
                        {
                            string _text = "Test Mode, please get in contact: produkte@scanner-vendor.example";
                            if (listBoxMessages.InvokeRequired)
                                this.Invoke(new TextInvoker(SetBarcodeText), new object[] { _text });
                            else
                                listBoxMessages.Items.Insert(0, _text);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// zeigt den Speicherpfad an
        /// </summary>
        /// <param name="pText">Dateipfad</param>
        private void WriteTextSafe(string pText)
        {
            // Moves itself to the UI thread, then shows the footer labels and the open-folder
            // button together with the path.
            if (labelPathAndName.InvokeRequired)
                this.Invoke(new TextInvoker(WriteTextSafe), new object[] { pText });
            else
            {
                buttonOpenFolder.Visible = true;
                labelSavedTo.Visible = true;
                labelSavedTo.Text = "Saved to:";
                labelPathAndName.Text = pText;
            }
        }

        /// <summary>
        /// Kopiert Scan-Text in den Windows Zwischenspeicher
        /// </summary>
        /// <param name="pText">Scan-Text</param>
        private void ToClipboard(string pText)
        {
            // The clipboard is used from the UI thread, so calls from worker threads run again
            // there through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new TextInvoker(ToClipboard), new object[] { pText });
                return;
            }

            try
            {
                // With both settings on, text is built from _keyAndValueList in list order: each
                // P1 value goes on its own line, and each other pair becomes a name line and a
                // value line, while array markers are skipped. For [IBAN=X, P1=raw, array] this
                // gives IBAN, X, raw. If the list is empty, the clipboard is left unchanged.
                if (_serverSettings.CopyToClipboard || _serverSettings.CopyScanValuesToClipboard)
                {
                    if (_serverSettings.CopyToClipboard && _serverSettings.CopyScanValuesToClipboard)
                    {
                        if (_keyAndValueList != null && _keyAndValueList.Any())
                        {
                            StringBuilder _stringBuilder = new StringBuilder();
                            foreach (var keyAndValue in _keyAndValueList)
                            {
                                if (keyAndValue.Name == "P1")
                                {
                                    if (_serverSettings.CopyToClipboard)
                                    {
                                        _stringBuilder.Append(keyAndValue.Value);
                                        _stringBuilder.Append(Environment.NewLine);
                                    }
                                    continue;
                                }
                                else if (keyAndValue.Name == "array")
                                {
                                    continue;
                                }
                                _stringBuilder.Append(keyAndValue.Name);
                                _stringBuilder.Append(Environment.NewLine);
                                _stringBuilder.Append(keyAndValue.Value);
                                _stringBuilder.Append(Environment.NewLine);
                            }
                            Clipboard.SetDataObject(_stringBuilder.ToString(), true);
                        }
                    }
                    else if (_serverSettings.CopyToClipboard)
                    {
                        // Only CopyToClipboard on: the processed scan text is copied as it is.
                        Clipboard.SetDataObject(pText, true);
                    }
                    else if (_serverSettings.CopyScanValuesToClipboard)
                    {
                        // Only CopyScanValuesToClipboard on: name/value lines are copied without
                        // P1. When no pair is left, as with a SCANONLY scan, the scan text is
                        // copied instead.
                        if (_keyAndValueList != null && _keyAndValueList.Any())
                        {
                            StringBuilder _stringBuilder = new StringBuilder();
                            foreach (var keyAndValue in _keyAndValueList)
                            {
                                if (keyAndValue.Name == "P1")
                                {
                                    continue;
                                }
                                else if (keyAndValue.Name == "array")
                                {
                                    continue;
                                }
                                _stringBuilder.Append(keyAndValue.Name);
                                _stringBuilder.Append(Environment.NewLine);
                                _stringBuilder.Append(keyAndValue.Value);
                                _stringBuilder.Append(Environment.NewLine);
                            }
                            if (string.IsNullOrEmpty(_stringBuilder.ToString()))
                            {
                                Clipboard.SetDataObject(pText, true);
                            }
                            else
                            {
                                Clipboard.SetDataObject(_stringBuilder.ToString(), true);
                            }
                        }
                    }
                }
                else
                {
                    // With neither setting on, each scan clears the clipboard.
                    System.Windows.Forms.Clipboard.Clear();
                }

            }
            catch (Exception e) { }
        }

        #endregion

        #region QR-Code and Wifi
        /// <summary>
        /// generiert QR Code
        /// </summary>
        private void RenderQrCode()
        {
            // Empty text leaves the previous image in place. The bitmap uses error correction
            // level M, 20 pixels per module, black on white with a quiet zone. As a
            // BackgroundImage it is scaled by the Zoom layout set in the designer.
            if (!string.IsNullOrEmpty(textBoxQRCode.Text))
            {
                using (var _generator = new QRCoder.QRCodeGenerator())
                using (var _data = _generator.CreateQrCode(textBoxQRCode.Text, QRCoder.QRCodeGenerator.ECCLevel.M))
                using (var _code = new QRCoder.QRCode(_data))
                {
                    pictureBoxQRCode.BackgroundImage = _code.GetGraphic(20, Color.Black, Color.White, null, 0, 6, true);
                    pictureBoxQRCode.Size = new Size(pictureBoxQRCode.Width, pictureBoxQRCode.Height);
                    pictureBoxQRCode.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBoxQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
        }

        /// <summary>
        /// Builds the WiFi connection text after a fixed web prefix. With timeout 5000, file port
        /// 8081, end-of-transmission on and no encryption, it reads
        /// CONNECTTOPC:5000:&lt;ip&gt;:&lt;port&gt;:8081:True:False, because bool.ToString writes
        /// True or False. With encryption on, the password is added as the last field.
        /// </summary>
        private void GreateAndSetQRCodeWiFiString()
        {
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("https://scantxm.scanner-vendor.example/?");
                _sb.Append("CONNECTTOPC:");
                _sb.Append(_serverSettings.ReceiveTimeout);
                _sb.Append(":");
                // Reads the endpoint from m_Socket. If m_Socket does not exist, the exception
                // lands in the catch, and the problem text becomes the QR code.
                _sb.Append(m_Socket.m_Listener.LocalEndPoint.ToString());
                _sb.Append(":");
                _sb.Append(_serverSettings.PortForFileTransfer);
                _sb.Append(":");
                _sb.Append(_serverSettings.UseEndOfTramsmission.ToString());
                _sb.Append(":");
                _sb.Append(_serverSettings.UseEncryption.ToString());//UseEncryption
                if (_serverSettings.UseEncryption)
                {
                    _sb.Append(":");
                    _sb.Append(_serverSettings.Password);
                }
                //CONNECTTOPC:[RECEIVETIMEOUT]:[SERVERIP:PORT]:[FILEPORT:8081]:[ENDOFTRANSMISSION:1/0]:[ENCRYPTION:1/0]:[PASSWORT]
                textBoxQRCode.Text = _sb.ToString();
            }
            catch
            {
                textBoxQRCode.Text = "Problem listening on IP/Port!";
            }
        }

        private void textBoxQRCode_TextChanged(object sender, EventArgs e)
        {
            // Every text change, whether typed or set by code, re-renders the QR code, so status
            // messages written to the box are rendered as well.
            RenderQrCode();
        }
        #endregion

        #region BlueTooth
        /// <summary>
        /// Each call builds a new server whose received text goes to the string overload of
        /// Listener_BarcodeScanned. It then writes the Bluetooth connection text and starts
        /// listening.
        /// </summary>
        private void InitBluetoothServer()
        {
            _bluetoothServer = new Classes.BluetoothServer();

            _bluetoothServer.ReceivedTextHandler = text =>
            {
                Listener_BarcodeScanned(text);
            };
            GreateAndSetQRCodeBlString();
            StartBluetoothServer();
        }

        private async void StartBluetoothServer()
        {
            // Does nothing unless the adapter was found at load and is known to be switched on.
            if (_bluetoothIsAvailable && _bluetoothIsEnabled)
            {
                await _bluetoothServer?.StartListeningAsync();
            }
        }

        private void StopBluetoothServer()
        {
            if (_bluetoothIsAvailable && _bluetoothIsEnabled)
            {
                _bluetoothServer?.StopListening();
            }
        }

        private void GreateAndSetQRCodeBlString()
        {
            // Nothing is built during form start; Form1_Load clears _isFormStart before it calls
            // InitBluetoothServer.
            if (_isFormStart)
            {
            }
            else
            {
                try
                {
                    InTheHand.Net.Bluetooth.BluetoothRadio _blAdapter = InTheHand.Net.Bluetooth.BluetoothRadio.PrimaryRadio;

                    // With no primary radio, Bluetooth is marked off. If no hardware was found,
                    // the error is shown; otherwise the user is told to switch Bluetooth on and
                    // may open the settings page.
                    if (_blAdapter == null)
                    {
                        _bluetoothIsEnabled = false;
                        if (!_bluetoothIsAvailable)
                        {
                            var message = "No Bluetooth hardware found. Check your PC settings.";
                            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            textBoxQRCode.Text = message;
                            return;
                        }
                        else if (_bluetoothIsAvailable && !_bluetoothIsEnabled)
                        {
                            var message = "Bluetooth is not enabled. Check your PC settings.";
                            textBoxQRCode.Text = message;
                            DialogResult dialogResult = MessageBox.Show("Bluetooth is off. Make it on and restart this Programm. Open settings?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (dialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                StartBluetoothSettings();
                            }
                        }
                    }
                    else
                    {
                        // Example text: CONNECTBLTOPC:5000:<adapter address>:<adapter
                        // name>:True:False, with the password appended when encryption is on.
                        _bluetoothIsEnabled = true;

                        StringBuilder _sb = new StringBuilder();
                        _sb.Append("https://scantxm.scanner-vendor.example/?");
                        _sb.Append("CONNECTBLTOPC:");
                        _sb.Append(_serverSettings.ReceiveTimeout);
                        _sb.Append(":");
                        _sb.Append(_blAdapter.LocalAddress.ToString());
                        _sb.Append(":");
                        _sb.Append(_blAdapter.Name);
                        _sb.Append(":");
                        _sb.Append(_serverSettings.UseEndOfTramsmission.ToString());
                        _sb.Append(":");
                        _sb.Append(_serverSettings.UseEncryption.ToString());
                        if (_serverSettings.UseEncryption)
                        {
                            _sb.Append(":");
                            _sb.Append(_serverSettings.Password);
                        }
                        textBoxQRCode.Text = _sb.ToString();
                    }
                }
                catch (Exception e)
                {
                    textBoxQRCode.Text = "Problem: No Bluetooth hardware found: " + e.Message;
                }
            }
        }

        /// <summary>
        /// Barcode Event Eventhandler
        /// </summary>
        private void Listener_BarcodeScanned(string text)
        {
            // Same flow as the socket overload, used for Bluetooth text; the typing step here
            // skips Bluetooth connection strings.
            if (text == null)
            {
                SetStateFault();
            }
            else
            {
                var value = string.Empty;
                _keyAndValueList = new List<Classes.NameAndValue>();
                try
                {
                    FileTransfer _data = Main.DeserializeFromXML<FileTransfer>(text);
                    if (_data != null)
                    {
                        string _transfer = GetData(ref _data);
                        if (_serverSettings.RemoveControlCharacters)
                            value = Main.RemoveControlCharacters(_transfer);
                        else
                            value = _transfer;
                    }
                    else
                    {
                        if (_serverSettings.RemoveControlCharacters)
                            value = Main.RemoveControlCharacters(text);
                        else
                            value = text;
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                if (!string.IsNullOrEmpty(value))
                {
                    SetBarcodeText(value);
                    ToClipboard(value);
                    if (_serverSettings.UseSendKeys && !value.Contains("CONNECTBLTOPC:"))
                    {
                        SendKeysToWindow(value);
                    }
                }
            }
        }
        #endregion

        #region buttons
        /// <summary>
        /// Writes the list newest first, one item per line. The CSV, text and Word choices all
        /// produce the same plain text; only the write call differs.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            var sfd = new SaveFileDialog();
            sfd.FileName = "My_File";
            sfd.Filter = "CSV File | *.csv|Text File | *.txt|Word File | *.doc";
            sfd.Title = "Save a File";
            var result = sfd.ShowDialog();

            if (result == DialogResult.OK && sfd.FileName != "")
            {
                switch (sfd.FilterIndex)
                {
                    case 1:
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName, false))
                        {
                            foreach (var Item in listBoxMessages.Items)
                            {
                                sw.WriteLine(Item.ToString());
                            }
                        }
                        break;
                    case 2:
                    case 3:
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName, false))
                        {
                            foreach (var Item in listBoxMessages.Items)
                            {
                                sw.Write(Item.ToString() + System.Environment.NewLine);
                            }
                        }
                        break;
                    default:
                        break;
                }

            }

        }

        /// <summary>
        /// Remembers the current licence key and lets SettingsForm change _serverSettings in place.
        /// Nothing else happens unless Result is OK.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            string _lk = Lizenz.LK;
            SettingsForm _settingsForm = new SettingsForm();
            _settingsForm.Execute(_serverSettings, _keyAndValueList);

            if (_serverSettings.Result == DialogResult.OK)
            {
                Lizenz.Check(_serverSettings);
                // If the key changed after the new check, the About form is shown.
                if (_lk != Lizenz.LK)
                {
                    AboutForm _About = new AboutForm();
                    _About.ShowDialog();
                }

                // A null gateway is taken as no network. Otherwise the panel is opened, the
                // command listener is rebuilt with the new settings, and the file server restarts
                // only if its endpoint changed.
                if (_serverSettings.Gateway != null)
                {
                    if (isCollapsed)
                    {
                        buttonCollapse.PerformClick();
                    }
                    CloseSocket();
                    xmlServerDB.Save(_serverSettings);
                    InitSocketScanner(ref _serverSettings);
                    IPEndPoint fileServer = new IPEndPoint(_serverSettings.ServerIP, _serverSettings.PortForFileTransfer);
                    // While Listener is null, the file server is left alone.
                    if (Listener != null && !(AreEqual((IPEndPoint)Listener.LocalEndpoint, fileServer)))
                    {
                        CloseFileServer();
                        InitFileServer();
                    }
                }
                else
                {
                    var message = "No Network. Please connect to Network and start again.";
                    MessageBox.Show(message);
                    textBoxQRCode.Text = message;
                }

                buttonAttachFile.Visible = _serverSettings.ShowAttachFileButton;
            }
        }

        /// <summary>
        /// Also empties the pairs from the last scan, so ToClipboard and SettingsForm no longer see
        /// them.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            listBoxMessages.Items.Clear();
            _keyAndValueList.Clear();
        }

        /// <summary>
        /// Hands the path last shown in the footer label to Main.OpenFileInWindowsExplorer.
        /// </summary>
        private void buttonOpenFolder_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(labelPathAndName.Text))
            {
                Main.OpenFileInWindowsExplorer(labelPathAndName.Text);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            CopyFromListBox();
        }

        private void buttonCollapse_Click(object sender, EventArgs e)
        {
            TogglePanel();
        }

        private void buttonSaveQRCode_Click(object sender, EventArgs e)
        {
            var sfd = new SaveFileDialog();
            sfd.FileName = "My QR Code";
            sfd.Filter = "PNG Image|*.png|JPeg Image|*.jpg|Gif Image|*.gif|Bitmap Image|*.bmp";
            sfd.Title = "Save an Image File";
            var result = sfd.ShowDialog();

            if (result == DialogResult.OK && sfd.FileName != "")
            {
                // OpenFile creates the file before the format is chosen. The format follows
                // FilterIndex, not the typed extension: code.png saved with the JPeg filter holds
                // JPEG data.
                using (System.IO.FileStream fs = (System.IO.FileStream)sfd.OpenFile())
                {
                    // Saves the Image via a FileStream created by the OpenFile method.
                    ImageFormat _imageFormat = null;
                    switch (sfd.FilterIndex)
                    {
                        case 1:
                            _imageFormat = ImageFormat.Png;
                            break;
                        case 2:
                            _imageFormat = ImageFormat.Jpeg;
                            break;
                        case 3:
                            _imageFormat = ImageFormat.Gif;
                            break;
                        case 4:
                            _imageFormat = ImageFormat.Bmp;
                            break;
                        default:
                            throw new NotSupportedException("File extension is not supported");
                    }
                    pictureBoxQRCode.BackgroundImage.Save(fs, _imageFormat);
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// isCollapsed true opens the panel, and false folds it. The save button is shown only when
        /// the panel opens, and the flag is flipped last. Starting from false, the panel folds, the
        /// arrow shows "&lt;" and the flag becomes true.
        /// </summary>
        private void TogglePanel()
        {
            if (isCollapsed)
            {
                splitContainer1.Panel2Collapsed = false;
                buttonCollapse.Text = ">";
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
                buttonCollapse.Text = "<";
            }
            buttonSaveQRCode.Visible = isCollapsed;
            isCollapsed = !isCollapsed;
        }

        private void listBoxMessages_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies the selected items, each ending in a newline; nothing is copied when
            // no item is selected.
            if (e.Control && e.KeyCode == Keys.C)
            {
                StringBuilder sb = new StringBuilder();

                foreach (var item in listBoxMessages.SelectedItems)
                {
                    sb.AppendLine(item.ToString());
                }
                if (sb.Length > 0)
                    Clipboard.SetText(sb.ToString());
            }
        }

        /// <summary>
        /// Alle ausgewählten Items in den Zwischenspeicher
        /// </summary>
        private void CopyFromListBox()
        {
            // Joins the selected items with newlines, with none after the last item. With nothing
            // selected, the clipboard is set to an empty string.
            if (listBoxMessages.SelectedIndex != -1)
            {
                Clipboard.SetText(String.Join(Environment.NewLine, listBoxMessages.SelectedItems.OfType<string>().ToArray()));
            }
            else
            {
                Clipboard.SetDataObject("", true);
            }
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            AboutForm _aboutForm = new AboutForm();
            _aboutForm.ShowDialog();

        }
        /// <summary>
        /// attach file button click event
        /// </summary>
        private void buttonAttachFile_Click(object sender, EventArgs e)
        {
            // A chosen file that exists is stored in FileToAttach and shown in the footer.
            // Cancelling, or a file that does not exist, only resets the labels and leaves any
            // earlier FileToAttach in place; exceptions are ignored.
            try
            {
                OpenFileDialog _openFileDialog = new OpenFileDialog();
                _openFileDialog.Multiselect = false;
                _openFileDialog.Title = "Choose File";
                _openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                if (_openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var _filePath = _openFileDialog.FileName;
                    FileInfo _file = new FileInfo(_filePath);

                    if (!_file.Exists)
                    {
                        labelSavedTo.Visible = false;
                        labelSavedTo.Text = "Saved to:";
                        labelPathAndName.Text = "";
                        MessageBox.Show("Error, File dosen't exists!");
                    }
                    else
                    {
                        labelSavedTo.Visible = true;
                        labelSavedTo.Text = "Attached File:";
                        labelPathAndName.Text = _filePath;
                        _serverSettings.FileToAttach = _file.FullName;
                    }
                }
                else
                {
                    labelSavedTo.Visible = false;
                    labelSavedTo.Text = "Saved to:";
                    labelPathAndName.Text = "";
                }
            }
            catch (Exception exc) { }
        }
        #endregion

        /// <summary>
        /// anzeige wenn etwas gescannt wurde
        /// </summary>
        private async void SetStateGood()
        {
            //scan from scanMELVINEX
            buttonState.BackColor = Color.Yellow;
            // Yellow for 1.5 seconds, then green. Overlapping calls each set the final colour
            // after their own delay.
            await Task.Delay(1500);
            buttonState.BackColor = Color.Green;
        }

        /// <summary>
        /// anzeige wenn etwas false gescannt wurde
        /// </summary>
        private async void SetStateFault()
        {
            //scan from scanMELVINEX
            buttonState.BackColor = Color.Yellow;
            // Same timing as SetStateGood, but ending red.
            await Task.Delay(1500);
            buttonState.BackColor = Color.Red;
        }

        private bool AreEqual(IPEndPoint e1, IPEndPoint e2)
        {
            // Two endpoints match when both port and address are equal.
            return (e1.Port == e2.Port && e1.Address.Equals(e2.Address));
        }

        /// <summary>
        /// sendet Tastenanschläge an neuste geöffnete Anwendung
        /// </summary>
        private void SendKeysToWindow(string pSendString)
        {
            // With UseActiveWindow on, keys go to the focused window. Otherwise the configured
            // document is found or opened and brought forward before typing. An empty FilePath
            // types nothing.
            pSendString = Main.RemarkControlCharacters(pSendString);
            if (_serverSettings.UseActiveWindow)
            {
                SendKeysFunction(pSendString);
            }
            else
            {
                if (!string.IsNullOrEmpty(_serverSettings.FilePath))
                {
                    if (File.Exists(_serverSettings.FilePath))
                    {
                        string _program = Main.GetProgram(Path.GetExtension(_serverSettings.FilePath));
                        Process _currentProcess = null;
                        Process[] _process = Process.GetProcesses();
                        // Tries activation through COM first, for documents listed in the running
                        // object table.
                        SetApplicationActiv();
                        //zum update wenn datei bereits geöffnet ist
                        foreach (Process _prcs in _process)
                        {
                            // For FileName list.txt, a notepad title "*list.txt - X" matches the
                            // first branch. A title "list.txt - X" matches the second branch for
                            // any program.
                            if (_prcs.MainWindowTitle.Contains(_serverSettings.FileName))
                            {
                                var t = _prcs.MainWindowTitle;
                                //bei notepad ist in der Titelleiste "*filename", bei word z.B. "filename - Microsoft ..."
                                if (_program == "notepad" && t.StartsWith("*" + _serverSettings.FileName + " -", StringComparison.Ordinal))
                                {
                                    _currentProcess = _prcs;
                                    break;
                                }
                                else if (t.StartsWith(_serverSettings.FileName + " -", StringComparison.Ordinal))
                                {
                                    _currentProcess = _prcs;
                                    break;
                                }
                            }
                        }
                        // Notepad is not open
                        try
                        {
                            // If no window was found, the document is started through the shell.
                            // It waits up to 1 s for input idle, plus 5 s more for programs other
                            // than notepad, before keys are sent.
                            if (_currentProcess == null)
                            {
                                _currentProcess = new Process();
                                _currentProcess.StartInfo.FileName = _serverSettings.FilePath;
                                _currentProcess.StartInfo.UseShellExecute = true;
                                _currentProcess.Start();
                                _currentProcess.WaitForInputIdle(1000);
                                if (_program != "notepad")
                                {
                                    System.Threading.Thread.Sleep(5000);
                                }
                            }

                            // Brings the window to the foreground, restores it if minimized, then
                            // types; any failure in this block is ignored.
                            IntPtr pointer = _currentProcess.MainWindowHandle;
                            SetForegroundWindow(pointer);
                            ShowWindow(pointer, SW_RESTORE);
                            SendKeysFunction(pSendString);
                        }
                        catch (Exception e) { }
                    }
                    else
                    {
                        // Shown on the UI thread through Invoke, because this method can run on a
                        // worker thread.
                        this.Invoke(new TextInvoker(ShowMessageBox), new object[] { "Document does not exist or has been moved" });
                    }
                }
            }
        }
        /// <summary>
        /// zeigt die meldung
        /// </summary>
        private void ShowMessageBox(string pText)
        {
            // A modal warning box owned by the form.
            System.Windows.Forms.MessageBox.Show(this, pText, "ScanMELVINEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// SendKeys to open window occured in mainwindowTitle
        /// </summary>
        private void SendKeysFunction(string pSendString)
        {
            //Prefix1
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPrefix1)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPrefix1);
            //Prefix2
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPrefix2)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPrefix2);
            //Prefix3
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPrefix3)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPrefix3);
            // Order: Prefix1 to Prefix3, then the value, then Postfix1 to Postfix3. Each part is
            // sent with SendWait, which waits until it is processed; empty entries are skipped.
            // All strings use SendKeys syntax.
            System.Windows.Forms.SendKeys.SendWait(pSendString);
            //Postfix1
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPostfix1)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPostfix1);
            //Postfix2
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPostfix2)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPostfix2);
            //Postfix3
            if (!string.IsNullOrEmpty(_serverSettings.SendKeysPostfix3)) System.Windows.Forms.SendKeys.SendWait(_serverSettings.SendKeysPostfix3);
        }

        /// <summary>
        /// versuch angeforderte, bereits offene Anwendung zu aktivieren
        /// </summary>
        private void SetApplicationActiv()
        {
            try
            {
                // Looks up the file path in the running object table, first as a Word document and
                // then as an Excel workbook. A miss or a wrong type throws and is ignored, and
                // both attempts always run.
                Microsoft.Office.Interop.Word.Document _document = (Microsoft.Office.Interop.Word.Document)RunningObjectTable.GetRunningCOMObjectByName(_serverSettings.FilePath);
                if (_document != null)
                {
                    _document.Activate();
                }
            }
            catch (Exception e) { }

            try
            {
                Microsoft.Office.Interop.Excel.Workbook _workbook = (Microsoft.Office.Interop.Excel.Workbook)RunningObjectTable.GetRunningCOMObjectByName(_serverSettings.FilePath);
                if (_workbook != null)
                {
                    _workbook.Activate();
                }
            }
            catch (Exception e) { }

        }

        /// <summary>
        /// gett active window
        /// </summary>
        /// <returns> active Programm wich Datei is open</returns>
        private string GetCurrentProgramAndFile(string pProgramName, string pFileName)
        {
            string WindowTitle = string.Empty;
            // Checks the main windows of notepad, EXCEL and WINWORD processes in that order,
            // reading up to 200 title characters each, and returns the first title that contains
            // pFileName.
            var handlesToNotepadWindows = Process.GetProcessesByName("notepad").Select(x => x.MainWindowHandle).ToList();
            var notepadIndexedWindowTitles = handlesToNotepadWindows.Select((x, i) => new { Index = i, Handle = x });
            foreach (var notepad in notepadIndexedWindowTitles)
            {
                StringBuilder builder = new StringBuilder();
                GetWindowText(notepad.Handle, builder, 200);
                //The Title
                WindowTitle = builder.ToString();
                if (WindowTitle.Contains(pFileName))
                {
                    return builder.ToString();
                }
            }

            var handlesToExcelWindows = Process.GetProcessesByName("EXCEL").Select(x => x.MainWindowHandle).ToList();
            var excelIndexedWindowTitles = handlesToExcelWindows.Select((x, i) => new { Index = i, Handle = x });
            foreach (var excel in excelIndexedWindowTitles)
            {
                StringBuilder builder = new StringBuilder();
                GetWindowText(excel.Handle, builder, 200);
                WindowTitle = builder.ToString();
                if (WindowTitle.Contains(pFileName))
                {
                    return builder.ToString();
                }
            }

            var handlesToWordWindows = Process.GetProcessesByName("WINWORD").Select(x => x.MainWindowHandle).ToList();
            var wordIndexedWindowTitles = handlesToWordWindows.Select((x, i) => new { Index = i, Handle = x });
            foreach (var word in wordIndexedWindowTitles)
            {
                StringBuilder builder = new StringBuilder();
                GetWindowText(word.Handle, builder, 200);
                WindowTitle = builder.ToString();
                if (WindowTitle.Contains(pFileName))
                {
                    return builder.ToString();
                }
            }

            // With no match, returns the last title read, or an empty string when none of these
            // processes exist.
            return WindowTitle;
        }

        private void pictureBoxHelpMainForm_Click(object sender, EventArgs e)
        {
            // Opens the online help page through Main.OpenUrl.
            Main.OpenUrl("https://scantxc.scanner-vendor.example/help/help_scanMELVINEX_EN.htm#Short_Description_Normal_Small_Window");
        }

        private void SetServerSettingsToDB()
        {
            string _gateway = string.Empty;
            // Null addresses are stored as empty strings, because the row keeps them as text.
            if (_serverSettings.Gateway == null) { _gateway = ""; } else { _gateway = _serverSettings.Gateway.ToString(); }
            string _serverip = string.Empty;
            if (_serverSettings.ServerIP == null) { _serverip = ""; } else { _serverip = _serverSettings.ServerIP.ToString(); }

            // Copies every setting into the database row; the caller saves it. UseWiFiConnection
            // is stored in UseUseWiFiConnection.
            serverDB.ALF_accountName = _serverSettings.ALF_accountName;
            serverDB.ALF_accountNbr = _serverSettings.ALF_accountNbr;
            serverDB.ALF_interface = _serverSettings.ALF_interface;
            serverDB.ALF_password = _serverSettings.ALF_password;
            serverDB.ALF_user = _serverSettings.ALF_user;
            serverDB.CallScript = _serverSettings.CallScript;
            serverDB.CompanyID = _serverSettings.CompanyID;
            serverDB.CompanyText = _serverSettings.CompanyText;
            serverDB.CopyToClipboard = _serverSettings.CopyToClipboard;
            serverDB.Disclaimer = _serverSettings.Disclaimer;
            serverDB.FileName = _serverSettings.FileName;
            serverDB.FilePath = _serverSettings.FilePath;
            serverDB.Gateway = _gateway;
            serverDB.LK = _serverSettings.LK;
            serverDB.NewPasswordAtProgrammStart = _serverSettings.NewPasswordAtProgrammStart;
            serverDB.OpenFileAfterTransfer = _serverSettings.OpenFileAfterTransfer;
            serverDB.Password = _serverSettings.Password;
            serverDB.PasswordLength = _serverSettings.PasswordLength;
            serverDB.Port = _serverSettings.Port;
            serverDB.PortForFileTransfer = _serverSettings.PortForFileTransfer;
            serverDB.ProgramName = _serverSettings.ProgramName;
            serverDB.ReceiveTimeout = _serverSettings.ReceiveTimeout;
            serverDB.RemoveControlCharacters = _serverSettings.RemoveControlCharacters;
            serverDB.Result = _serverSettings.Result;
            serverDB.SaveToDirectory = _serverSettings.SaveToDirectory;
            serverDB.Script = _serverSettings.Script;
            serverDB.SendKeysPostfix1 = _serverSettings.SendKeysPostfix1;
            serverDB.SendKeysPostfix2 = _serverSettings.SendKeysPostfix2;
            serverDB.SendKeysPostfix3 = _serverSettings.SendKeysPostfix3;
            serverDB.SendKeysPrefix1 = _serverSettings.SendKeysPrefix1;
            serverDB.SendKeysPrefix2 = _serverSettings.SendKeysPrefix2;
            serverDB.SendKeysPrefix3 = _serverSettings.SendKeysPrefix3;
            serverDB.ServerIP = _serverip;
            serverDB.StartInSmallWindow = _serverSettings.StartInSmallWindow;
            serverDB.UseActiveWindow = _serverSettings.UseActiveWindow;
            serverDB.UseEncryption = _serverSettings.UseEncryption;
            serverDB.UseEndOfTramsmission = _serverSettings.UseEndOfTramsmission;
            serverDB.UseSendKeys = _serverSettings.UseSendKeys;
            serverDB.UseWebServer = _serverSettings.UseWebServer;
            serverDB.ShowAttachFileButton = _serverSettings.ShowAttachFileButton;
            serverDB.UseUseWiFiConnection = _serverSettings.UseWiFiConnection;
        }

        /// <summary>
        /// Delegate used with Invoke to run string-taking methods such as SetBarcodeText,
        /// WriteTextSafe, ToClipboard and ShowMessageBox on the UI thread.
        /// </summary>
        private delegate void TextInvoker(string pText);
    }
}
