using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using InTheHand.Net.Sockets;

namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// Listens on the Bluetooth radio (serial port profile), accepts one phone at a time and hands
    /// each message ended by '\r' to ReceivedTextHandler, as the scan socket does.
    /// </summary>
    public class BluetoothServer
    {
        /// <summary>
        /// Serial Port Profile
        /// </summary>
        private static readonly Guid ServiceGuid = new Guid("00001101-0000-1000-8000-00805F9B34FB");
        private const char EndOfMessage = '\r';

        private BluetoothListener _listener;
        private volatile bool _isListening;

        public Action<string> ReceivedTextHandler { get; set; }

        public Task StartListeningAsync()
        {
            _listener = new BluetoothListener(ServiceGuid);
            _listener.Start();
            _isListening = true;
            return Task.Run(() => Listen());
        }

        public void StopListening()
        {
            _isListening = false;
            _listener?.Stop();
        }

        private void Listen()
        {
            while (_isListening)
            {
                try
                {
                    using (BluetoothClient client = _listener.AcceptBluetoothClient())
                    {
                        Receive(client.GetStream());
                    }
                }
                catch (Exception)
                {
                    // Stop ends a waiting accept with an exception; a lost phone ends its read.
                }
            }
        }

        private void Receive(Stream pStream)
        {
            byte[] buffer = new byte[32768];
            StringBuilder text = new StringBuilder();
            Decoder decoder = Encoding.UTF8.GetDecoder();
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            int bytesRead;

            while (_isListening && (bytesRead = pStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                text.Append(chars, 0, charCount);

                string content = text.ToString();
                int end;
                while ((end = content.IndexOf(EndOfMessage)) > -1)
                {
                    ReceivedTextHandler?.Invoke(content.Substring(0, end));
                    content = content.Substring(end + 1);
                }
                text.Clear().Append(content);
            }
        }
    }
}
