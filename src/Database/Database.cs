/*
 * Defines plain settings and record entities whose property initialisers supply the defaults:
 * ScreenDB describes a scan screen's mode and buttons, ServerDB holds network, file-transfer,
 * send-keys, encryption, script and ALF banking settings, and TransactionDB names a transaction.
 * Where declared, each new instance receives a fresh Guid and a UTC timestamp. XmlObject<T> is a
 * separate generic base that stamps a new GUID and a creation comment.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ScanMELVINEX.Database {
    #region TermBase

    /// <summary>
    /// By default a screen scans, shows the Done and Clear buttons, and hides the Save and Send
    /// buttons.
    /// </summary>
    public class ScreenDB : BusinessEntityBase {

        public string Name { get; set; } = string.Empty;

        public bool IsScan { get; set; } = true;

        public bool IsAutoSelect { get; set; } = false;

        public bool HasSaveButton { get; set; } = false;

        public bool HasSendButton { get; set; } = false;

        public bool HasDoneButton { get; set; } = true;

        public bool HasClearButton { get; set; } = true;

        /// <summary>
        /// NewGuid runs once per construction, so two new instances never share a Guid unless it is
        /// assigned afterwards.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public string TransactionGuid { get; set; } = string.Empty;

        /// <summary>
        /// Stored in UTC, unlike the local time written into XmlObject comments.
        /// </summary>
        public DateTime DATE_TIME { get; set; } = DateTime.UtcNow;

        public ScreenDB() {

        }

        /// <summary>
        /// These two have no initialiser, so they start as false.
        /// </summary>
        public Boolean IsContinuousScan { get; set; }
        public Boolean IsMultiScan { get; set; }
    }
    #endregion TermBase

    #region ServerSettings

    public class ServerDB : BusinessEntityBase {
        /// <summary>
        /// With no initialiser, Result starts as DialogResult.None.
        /// </summary>
        public DialogResult Result { get; set; }

        public bool UseWebServer { get; set; } = false;

        public bool UseEndOfTramsmission { get; set; } = true;

        /// <summary>
        /// The two default ports differ, 6069 for the main port and 6070 for file transfer.
        /// </summary>
        public int Port { get; set; } = 6069;

        public int PortForFileTransfer { get; set; } = 6070;

        public int ReceiveTimeout { get; set; } = 3000;

        public bool CopyToClipboard { get; set; } = true;

        public string SaveToDirectory { get; set; } = string.Empty;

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



        /// <summary>
        /// A string rather than a bool; its default value is "decline".
        /// </summary>
        public string Disclaimer { get; set; } = "decline";

        public bool RemoveControlCharacters { get; set; } = true;

        public bool StartInSmallWindow { get; set; } = false;

        public string ServerIP { get; set; } = string.Empty;

        public string Gateway { get; set; } = string.Empty;

        public bool ShowAttachFileButton { get; set; } = false;

        public string FileToAttach { get; set; } = string.Empty;

        public bool UseUseWiFiConnection { get; set; } = true;

        public string CompanyID { get; set; } = string.Empty;

        public string CompanyText { get; set; } = string.Empty;

        public string LK { get; set; } = string.Empty;

        public bool CallScript { get; set; } = false;

        public string Script { get; set; } = string.Empty;


        // ALF Banco
        public bool ALF_interface { get; set; } = false;

        /// <summary>
        /// Until a real account id is stored, this -1 makes ALFbanco.Ueberweisung refuse with
        /// "Please select an account".
        /// </summary>
        public Int32 ALF_accountNbr { get; set; } = -1;

        public String ALF_accountName { get; set; } = "";

        public String ALF_user { get; set; } = "";

        /// <summary>
        /// With the empty default, ALFbanco.LoginIfRequired shows a login prompt instead of
        /// attempting a login.
        /// </summary>
        public String ALF_password { get; set; } = "";


        public ServerDB() {

        }
    }
    #endregion ServerSettings

    #region Transaction

    public class TransactionDB : BusinessEntityBase {

        public string Name { get; set; } = string.Empty;

        public string Type { get; set; } = string.Empty;

        public bool IsActiv { get; set; } = false;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime DATE_TIME { get; set; } = DateTime.UtcNow;

        public TransactionDB() { }
    }
    #endregion Transaction

    #region XmlObject

    public abstract class XmlObject<T> {
        protected Guid _guid;
        protected string _comment;

        /// <summary>
        /// Browsable(false) hides GUID from designer property grids, while Comment stays visible.
        /// </summary>
        [Browsable(false)]
        public Guid GUID {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Comment {
            get { return _comment; }
            set { _comment = value; }
        }

        public XmlObject() {
            _guid = Guid.NewGuid();
            // The comment combines local time and date in a fixed HH:mm:ss dd.MM.yyyy pattern with
            // the current Windows user name.
            _comment = "Created " + DateTime.Now.ToString("HH:mm:ss dd.MM.yyyy") + " " + Environment.UserName;
        }
    }
    #endregion XmlObject

}
