/*
 * Runs a TCP server that receives text messages from connected clients, answers them and raises
 * events. The constructor binds a socket to the configured address and port and loads reply
 * templates from the database. Start runs the accept loop on a background thread, and that loop
 * hands each accepted connection to a chain of asynchronous receives. Received bytes are decoded,
 * optionally cut into messages at carriage returns, and passed to StringErhalten. StringErhalten
 * raises OnAnfrage for registered request texts, or else decrypts, interprets and answers the
 * message before raising BarcodeScanned. StringUtil is a separate helper for DES string
 * encryption.
 */
using ScanMELVINEX.Database;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static ScanMELVINEX.FileTransfer;

namespace ScanMELVINEX
{
    public class SocketListener : IListener, IDisposable
    {
        /// <summary>
        /// Set by each accept callback so the listen loop can post the next BeginAccept instead of
        /// issuing accepts in a tight loop.
        /// </summary>
        private readonly ManualResetEvent allDone = new ManualResetEvent(false);

        private Thread m_ListenThread;
        public Socket m_Listener;
        /// <summary>
        /// Loop condition of StartListen; Stop clears it.
        /// </summary>
        private bool m_Running;
        /// <summary>
        /// When true, text is buffered per connection until a carriage return arrives.
        /// </summary>
        private bool m_WartenAufEndezeichen;
        private char m_Endezeichen = '\r';
        /// <summary>
        /// Exact texts registered through AddAnfrage; a received message equal to one of them goes
        /// to OnAnfrage instead of being processed here.
        /// </summary>
        private List<string> m_Anfragen;

        private ServerSettings _serverSettings;

        private ScanMelvinexDatabase database;
        /// <summary>
        /// Read once at construction and shared by all connections; the first Success entry and the
        /// first ErrorM entry are changed in place before replies are built from them.
        /// </summary>
        private List<clsServerSendParameter> _sendParameters;

        public event BarcodeEvent BarcodeScanned;
        public event AnfrageEvent OnAnfrage;

        private bool disposedValue;

        /// <summary>
        /// Only the reference is stored, so later changes to the same ServerSettings object's
        /// properties are seen by the listener.
        /// </summary>
        public SocketListener(ref ServerSettings pServer)
        {
            _serverSettings = pServer;

            database = new ScanMelvinexDatabase();
            _sendParameters = database.GetItems<clsServerSendParameter>().ToList();

            // Precondition: ServerIP must be non-null, since the endpoint and the parse below use
            // it outside the try block.
            IPEndPoint localEndPoint = new IPEndPoint(_serverSettings.ServerIP, _serverSettings.Port);

            if (IPAddress.TryParse(_serverSettings.ServerIP.ToString(), out var address))
            {
                switch (address.AddressFamily)
                {
                    case AddressFamily.InterNetwork:
                        // we have IPv4
                        m_Listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        break;
                    case AddressFamily.InterNetworkV6:
                        // we have IPv6
                        m_Listener = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                        break;
                }
            }

            try
            {
                m_Anfragen = new List<string>();
                m_WartenAufEndezeichen = _serverSettings.UseEndOfTramsmission;
                m_Endezeichen = '\r';

                // A bind failure, such as a port already in use, is only shown to the user, and
                // the object is still created without a bound socket.
                m_Listener.Bind(localEndPoint);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problem listening on IP/Port " + _serverSettings.ServerIP?.ToString() + "/" + _serverSettings.Port.ToString() + " " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the thread created by Start. The backlog of 3 bounds connections waiting to be
        /// accepted. Each pass posts one asynchronous accept and blocks until AcceptCallback
        /// signals, so only one accept is outstanding at a time.
        /// </summary>
        private void StartListen()
        {
            m_Running = true;

            try
            {
                m_Listener.Listen(3);

                while (m_Running)
                {
                    // Reset has to come before BeginAccept, so a callback that completes at once
                    // cannot have its Set cleared.
                    allDone.Reset();
                    m_Listener.BeginAccept(new AsyncCallback(AcceptCallback), m_Listener);
                    allDone.WaitOne();
                }

                m_Listener.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Signals first so the loop can post the next accept while this connection is set up. Each
        /// connection gets its own StateObject, and therefore its own buffer and pending text.
        /// </summary>
        private void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                allDone.Set();

                Socket listener = (Socket)ar.AsyncState;
                Socket handler = listener.EndAccept(ar);

                StateObject state = new StateObject();
                state.workSocket = handler;
                handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each completed receive appends decoded text, handles any complete messages and then
        /// posts the next receive. A zero byte count or a receive error closes the socket and ends
        /// the chain.
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            String content = String.Empty;

            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            int bytesRead;
            try
            {
                bytesRead = handler.EndReceive(ar);
            }
            catch
            {
                bytesRead = 0;
            }

            if (bytesRead > 0)
            {
                // A leading zero byte selects big-endian UTF-16, as with 'A' sent as 00 41;
                // otherwise UTF-8 is used. The choice is made anew for each received chunk.
                if (state.buffer[0] == 0)
                    state.sb.Append(Encoding.BigEndianUnicode.GetString(state.buffer, 0, bytesRead));
                else
                    state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, bytesRead));

                // Without end-of-transmission handling, every received chunk counts as one
                // message, however the sender split the data.
                if (!m_WartenAufEndezeichen)
                {
                    content = state.sb.ToString();
                    state.sb = new StringBuilder();
                    StringErhalten(handler, content);
                }
                else
                {
                    content = state.sb.ToString();

                    // Example: buffered text "A\rB\rC" has its last carriage return at index 3, so
                    // "A" and "B" are handled and "C" stays buffered. Without any carriage return,
                    // everything is kept and nothing is handled. Two carriage returns in a row
                    // yield an empty message.
                    int letztesEndezeichen = content.LastIndexOf(m_Endezeichen);
                    if (letztesEndezeichen > -1)
                    {
                        // was nach dem letzten Endezeichen kommt, bleibt für den nächsten Empfang
                        state.sb = new StringBuilder(content.Substring(letztesEndezeichen + 1));
                        foreach (string text in content.Substring(0, letztesEndezeichen).Split(m_Endezeichen))
                        {
                            StringErhalten(handler, text);
                        }
                    }
                }
                // der nächste Empfang erst, wenn der Text behandelt ist
                handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
            }
            else
            {
                // Verbindung beendet oder Empfang fehlgeschlagen
                handler.Close();
            }
        }

        /// <summary>
        /// Registered request texts go to OnAnfrage with the socket, so the handler can reply
        /// itself. Every other message is answered here, but only while a BarcodeScanned handler is
        /// attached; without one it gets no reply.
        /// </summary>
        private void StringErhalten(Socket pSocket, string pText)
        {
            // Testen ob Anfrage
            if (IsAnfrage(pText))
            {
                if (OnAnfrage != null)
                {
                    OnAnfrage(this, new AnfrageEventArgs(pSocket, pText));
                }
            }
            else
            {
                if (BarcodeScanned != null)
                {
                    string data = pText;
                    string barcodeValue = string.Empty;

                    //Entschlüsselung
                    if (_serverSettings.UseEncryption)
                    {
                        // A null result from DecryptString takes the password-error branch below.
                        data = Encryption.DecryptString(pText, _serverSettings.Password);
                    }

                    // vielllicht eine Datei-Übertragung
                    FileTransfer transfer = new FileTransfer();
                    Classes.TransferObject transObj = new Classes.TransferObject();
                    string result = "OK";

                    if (data != null)
                    {
                        try
                        {
                            // The message is first tried as an XML FileTransfer whose ByteContent
                            // holds a serialized TransferObject, and SCANGIRO transfers skip that
                            // step. Any failure is swallowed, and the raw text later serves as the
                            // barcode value.
                            transfer = Main.DeserializeFromXML<FileTransfer>(data);

                            if (transfer != null)
                            {
                                if (transfer.transferType != TransferType.SCANGIRO)
                                {
                                    transObj = Main.ByteArrayToObject<Classes.TransferObject>(transfer.ByteContent);

                                    transObj.StringToKeyAndValueList();

                                    barcodeValue = transObj.Barcode_Value;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // This shared template is changed in place, so GuidFromScan and Value
                        // carry over into later replies until they are overwritten.
                        clsServerSendParameter serverSendParam = _sendParameters.FirstOrDefault(x => x.ResultType == ResultTypes.Success);

                        // GUID übernehmen aus SCAN
                        if (serverSendParam != null && transObj != null && !string.IsNullOrEmpty(transObj.ScanGuid.ToString()))
                        {
                            serverSendParam.GuidFromScan = transObj.ScanGuid.ToString();
                        }

                        if (serverSendParam != null)
                        {
                            result = Main.SerializeToXML(serverSendParam);
                        }

                        // Plain text, or a transfer without a barcode value, is matched as a
                        // whole: "CONNECTTOPC" sent as raw text reaches the CONNECTTOPC branch.
                        if (string.IsNullOrEmpty(barcodeValue))
                        {
                            barcodeValue = data;
                        }

                        // Substring checks tried in order, so a value containing SENDFILETOPHONE
                        // never reaches the script branch.
                        if (barcodeValue.Contains("SENDFILETOPHONE"))
                        {
                            FileInfo fileInfo = null;

                            if (!string.IsNullOrEmpty(_serverSettings.FileToAttach))
                            {
                                fileInfo = new FileInfo(_serverSettings.FileToAttach);
                            }

                            if (fileInfo != null && fileInfo.Exists)
                            {
                                FileTransfer transferToHandy = new FileTransfer();
                                transferToHandy.Name = fileInfo.Name;
                                // The whole attached file is read into memory and embedded in the
                                // XML reply.
                                transferToHandy.ByteContent = System.IO.File.ReadAllBytes(_serverSettings.FileToAttach);
                                transferToHandy.Size = transferToHandy.ByteContent.Length;
                                transferToHandy.transferType = TransferType.FILE;

                                result = Main.SerializeToXML(transferToHandy);
                            }
                            else
                            {
                                result = "Send File error.";
                            }
                        }
                        else if (barcodeValue.Contains("CONNECTTOPC"))
                        {
                            if (_serverSettings.SendDataToScanTXM)
                            {
                                // When this setting is off, the reply chosen above stays
                                // unchanged.
                                result = Main.DatasetToString();
                            }
                        }
                        else if (_serverSettings.CallScript)
                        {
                            // Script output lines are joined with newlines into the Success
                            // template's Value; without a Success template the earlier reply
                            // stays.
                            List<KeyValuePair<string, string>> pairs = Main.GetData(transfer, _serverSettings);
                            List<string> trueResult = Main.StartPowerShellScript(_serverSettings.Script, pairs);
                            StringBuilder sb = new StringBuilder();

                            if (trueResult != null && trueResult.Any())
                            {
                                foreach (string msg in trueResult)
                                {
                                    sb.Append(msg);
                                    sb.Append(Environment.NewLine);
                                }
                            }

                            if (serverSendParam != null)
                            {
                                serverSendParam.Value = sb.ToString();

                                result = Main.SerializeToXML(serverSendParam);
                            }
                        }
                    }
                    else
                    {
                        // Reached when decryption yields null; the reply reports a password error.
                        clsServerSendParameter errorParam = _sendParameters.FirstOrDefault(x => x.ResultType == ResultTypes.ErrorM);
                        errorParam.Value = "Password Error!";
                        result = Main.SerializeToXML(errorParam);
                    }

                    //Rückmeldung
                    if (_serverSettings.UseEncryption)
                    {
                        // The reply uses the same password as the request and is sent before
                        // BarcodeScanned is raised with the decrypted text, so the client gets its
                        // answer before the event handler runs.
                        string encrypted = Encryption.EncryptString(result, _serverSettings.Password);
                        SendString(pSocket, encrypted);
                    }
                    else
                    {
                        SendString(pSocket, result);
                    }

                    // Das Barcode-Event auslösen
                    BarcodeScanned(this, new BarcodeEventArgs(data));
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the whole message.
        /// </summary>
        private bool IsAnfrage(string pText)
        {
            return m_Anfragen.Contains(pText);
        }

        /// <summary>
        /// Accepts any object and ignores values that are not a Socket. Replies are UTF-8 with no
        /// terminator added.
        /// </summary>
        public void SendString(object pSocket, string pText)
        {
            if (!(pSocket is Socket))
            {
                return;
            }

            Socket socket = (Socket)pSocket;
            byte[] bytes = Encoding.UTF8.GetBytes(pText);

            // Both buffers are set to about 20 MB on every send, before the blocking Send call.
            socket.SendBufferSize = 20000000;
            socket.ReceiveBufferSize = 20000000;

            socket.Send(bytes, bytes.Length, 0);
        }

        public void AddAnfrage(string pAnfrageText)
        {
            m_Anfragen.Add(pAnfrageText);
        }

        /// <summary>
        /// Returns false only if the thread cannot be created or started; bind and listen errors
        /// happen later on that thread.
        /// </summary>
        public bool Start()
        {
            try
            {
                m_ListenThread = new Thread(new ThreadStart(StartListen))
                {
                    IsBackground = true
                };
                m_ListenThread.Start();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Stop()
        {
            m_Running = false;
            m_ListenThread.Abort();

            Dispose();
        }

        /// <summary>
        /// The flag makes repeated calls, such as Stop followed by an explicit Dispose, release the
        /// socket only once.
        /// </summary>
        public void Dispose()
        {
            if (!disposedValue)
            {
                m_Listener.Dispose();
            }

            disposedValue = true;
        }
    }

    /// <summary>
    /// Receive state passed through BeginReceive for one connection; sb holds text not yet handled
    /// as a complete message.
    /// </summary>
    public class StateObject
    {
        public const int BufferSize = 32768;
        public Socket workSocket = null;
        public byte[] buffer = new byte[BufferSize];
        public StringBuilder sb = new StringBuilder();
    }

    /// <summary>
    /// Crypt encrypts UTF-16 text with DES and Base64-encodes the result; Decrypt reverses both
    /// steps with the same key and IV.
    /// </summary>
    public static class StringUtil
    {
        private static byte[] key = new byte[] { 0x10, 0x20, 0x30, 0x40, 0x50, 0x60, 0x70, 0x80 };
        private static byte[] iv = new byte[] { 0x11, 0x21, 0x31, 0x41, 0x51, 0x61, 0x71, 0x81 };

        public static string Crypt(string text)
        {
            System.Security.Cryptography.SymmetricAlgorithm des = System.Security.Cryptography.DES.Create();
            System.Security.Cryptography.ICryptoTransform ct = des.CreateEncryptor(key, iv);

            byte[] input = Encoding.Unicode.GetBytes(text);
            byte[] output = ct.TransformFinalBlock(input, 0, input.Length);

            return Convert.ToBase64String(output);
        }

        /// <summary>
        /// Throws on text that is not valid Base64 or was not produced with this key and IV.
        /// </summary>
        public static string Decrypt(string text)
        {
            System.Security.Cryptography.SymmetricAlgorithm des = System.Security.Cryptography.DES.Create();
            System.Security.Cryptography.ICryptoTransform ct = des.CreateDecryptor(key, iv);

            byte[] input = Convert.FromBase64String(text);
            byte[] output = ct.TransformFinalBlock(input, 0, input.Length);


            return Encoding.Unicode.GetString(output);
        }
    }
}
