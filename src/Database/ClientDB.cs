/*
 * Holds the settings for one server connection as a database row: address, web service URL, ports,
 * a receive timeout, login and station details, an encryption password and payload, and switches
 * for end of transmission, encryption and the client's role. A new instance starts with ports 6069
 * and 6070, end of transmission switched on, and every other switch off.
 */
using System;

namespace ScanMELVINEX.Database
{
    public class ClientDB : BusinessEntityBase
    {
        public string ClientName { get; set; } = string.Empty;

        public string ServerIP_URL { get; set; } = string.Empty;

        public string WebServiceURL { get; set; } = @"http://service.example/Service.asmx";

        public Int32 ServerPort { get; set; } = 6069;

        public Int32 ServerFilePort { get; set; } = 6070;

        public Int32 ReceiveTimeout { get; set; } = 3000;

        public string User { get; set; } = string.Empty;

        public string Token { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public string StationName { get; set; } = string.Empty;

        public string EncryptionPassword { get; set; } = string.Empty;

        public string Payload { get; set; } = string.Empty;

        public bool UseEndOfTransmission { get; set; } = true;

        public bool UseEncryption { get; set; } = false;

        public bool IsActiv { get; set; } = false;

        public bool IsScanTxClient { get; set; } = false;

        public bool IsWebServiceClient { get; set; } = false;

        public bool IsLastClient { get; set; } = false;

        /// <summary>
        /// A new Guid is drawn at each construction, so two fresh instances never share one.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

		public ClientDB()
		{
		}
    }

}
