/*
 * Persists one ServerSettings object as XML under a Server subfolder of roaming application data.
 * The constructor creates the folder and writes a file of default values on first run. Save
 * overwrites the whole file with the given object and Load reads it back as a new instance.
 * ServerSettings hides its IPAddress properties from XmlSerializer and carries them through string
 * properties instead. Its property initializers supply the defaults used both for the first-run
 * file and for any element missing from an older file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ScanMELVINEX
{
    public class XmlServerDB
    {
        /// <summary>
        /// Holds the object returned by the last Load; Save does not update it.
        /// </summary>
        private ServerSettings server;
        private string path;
        private string file = "ScanMelvinexDB.xml";
        /// <summary>
        /// Same file name as the general settings store but a different subfolder, so the two files
        /// do not collide.
        /// </summary>
        private string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELMEDOR", "ScanMELVINEX", "Server");

        public XmlServerDB()
        {
            path = Path.Combine(this.root, this.file);

            try
            {
                if (!Directory.Exists(root))
                {
                    Directory.CreateDirectory(root);
                }

                // Only written on first run; ServerIP and Gateway start out null, so their
                // elements are left out of the XML.
                if (!File.Exists(this.path))
                {
                    server = new ServerSettings();

                    using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ServerSettings));
                        xs.Serialize(fs, server);
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex);
            }
        }

        /// <summary>
        /// FileMode.Create truncates first, so the file holds only the newly given object, with no
        /// merge against the old contents.
        /// </summary>
        public void Save(ServerSettings pServer)
        {
            if (File.Exists(this.path))
            {
                using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ServerSettings));
                    xs.Serialize(fs, pServer);
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
            }
        }

        /// <summary>
        /// Each call deserializes a new instance, so callers holding an earlier result do not see
        /// later changes on disk.
        /// </summary>
        public ServerSettings Load()
        {
            if (File.Exists(this.path))
            {
                using (FileStream fs = new FileStream(this.path, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ServerSettings));
                    this.server = (xs.Deserialize(fs) as ServerSettings);
                    fs.Close();
                }
                return this.server;
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
                return null;
            }
        }
    }

    [Serializable]
    public class ServerSettings
    {
        public DialogResult Result { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public System.Net.IPAddress ServerIP { get; set; } = null;

        /// <summary>
        /// Written under the element name ServerIP in place of the ignored IPAddress property; the
        /// getter yields null when no address is set, so the element is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ServerIP")]
        public string ServerIPForXml
        {
            get => this.ServerIP != null && !String.IsNullOrEmpty(this.ServerIP.ToString()) ? this.ServerIP.ToString() : null;
            set
            {
                if (String.IsNullOrEmpty(value))
                    this.ServerIP = null;
                if(System.Net.IPAddress.TryParse(value, out var address))
                {
                    this.ServerIP = address;
                }
                else
                {
                    this.ServerIP = null;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public System.Net.IPAddress Gateway { get; set; } = null;

        /// <summary>
        /// Same string mapping as ServerIPForXml, stored under the element name Gateway.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Gateway")]
        public string GatewayForXml
        {
            get => this.Gateway != null && !String.IsNullOrEmpty(this.Gateway.ToString()) ? this.Gateway.ToString() : null;
            set
            {
                if (String.IsNullOrEmpty(value))
                    this.Gateway = null;
                if (System.Net.IPAddress.TryParse(value, out var address))
                {
                    this.Gateway = address;
                }
                else
                {
                    this.Gateway = null;
                }
            }
        } 

        public bool UseWebServer { get; set; } = false;
        /// <summary>
        /// SocketListener copies this at construction to decide whether received text is split into
        /// messages at carriage returns.
        /// </summary>
        public bool UseEndOfTramsmission { get; set; } = true;
        /// <summary>
        /// Port that SocketListener binds to together with ServerIP.
        /// </summary>
        public int Port { get; set; } = 6069;
        public int PortForFileTransfer { get; set; } = 6070;
        public int ReceiveTimeout { get; set; } = 3000;
        public bool CopyToClipboard { get; set; } = true;
        public bool CopyScanValuesToClipboard { get; set; } = false;
        public string SaveToDirectory { get; set; } = string.Empty;
        /// <summary>
        /// When true, SocketListener decrypts each received message and encrypts each reply with
        /// Password.
        /// </summary>
        public bool UseEncryption { get; set; } = false;
        public bool NewPasswordAtProgrammStart { get; set; } = false;
        public int PasswordLength { get; set; } = 21;
        public string Password { get; set; } = string.Empty;
        public string FilePath { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        public string ProgramName { get; set; } = string.Empty;
        public string SendKeysPrefix1 { get; set; } = string.Empty;
        public string SendKeysPrefix2 { get; set; } = string.Empty;
        public string SendKeysPrefix3 { get; set; } = string.Empty;
        public string SendKeysPostfix1 { get; set; } = string.Empty;
        public string SendKeysPostfix2 { get; set; } = string.Empty;
        public string SendKeysPostfix3 { get; set; } = string.Empty;
        public bool UseSendKeys { get; set; } = false;
        public bool UseActiveWindow { get; set; } = true;
        public bool OpenFileAfterTransfer { get; set; } = false;
        public string Disclaimer { get; set; } = "decline";
        public bool RemoveControlCharacters { get; set; } = true;
        public bool StartInSmallWindow { get; set; } = false;
        public bool SendDataToScanTXM { get; set; } = false;
        public bool ShowAttachFileButton { get; set; } = false;
        public string FileToAttach { get; set; } = string.Empty;
        public bool CreatePowerShellScript { get; set; } = false;
        public bool UseWiFiConnection { get; set; } = true;
        public string CompanyID { get; set; } = string.Empty;
        public string CompanyText { get; set; } = string.Empty;
        public string LK { get; set; } = string.Empty;
        public bool CallScript { get; set; } = false;
        public string Script { get; set; } = string.Empty;

        // ALF - Banking
        public bool ALF_interface { get; set; } = false;
        public int ALF_accountNbr { get; set; } = -1;
        public System.String ALF_accountName { get; set; } = "";
        public System.String ALF_user { get; set; } = "";
        public System.String ALF_password { get; set; } = "";
    }
}
