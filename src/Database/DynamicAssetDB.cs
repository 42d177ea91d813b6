/*
 * Describes one scanned asset event as a database row: the barcode read, its type and result, an
 * action and acknowledgement, descriptive and inventory fields, location values, and BLE and NFC
 * signal readings. Apart from the key, the timestamp, the IsToSend flag and the Guid, every value
 * is text that defaults to empty, so numbers such as AMOUNT or the coordinates keep whatever
 * format the writer used.
 */
using ScanMELVINEX.Database;
using SQLite;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace ScanMELVINEX.Database
{
    public class DynamicAssetDB : DynamicObject, IBusinessEntity
    {
        /// <summary>
        /// The SQLite layer assigns this key on insert, so it stays 0 on an instance that has not
        /// been stored.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// _properties as STRING
        /// </summary>
        public string PropertiesSerialisedEvent { get; set; } = string.Empty;

        private Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Taken in UTC when the object is constructed, not when it is inserted, so an event saved
        /// later keeps its creation time unless this is reassigned.
        /// </summary>
        public DateTime DateTimeEvent { get; set; } = DateTime.UtcNow;

        public string BARCODE_VALUE { get; set; } = string.Empty;

        public string EXTENSION_VALUE { get; set; } = string.Empty;

        public string BARCODE_TYPE { get; set; } = string.Empty;

        public string RESULT_TYPE { get; set; } = string.Empty;

        public string ACTION { get; set; } = string.Empty;

        public string REMARK { get; set; } = string.Empty;

        public string ACK { get; set; } = string.Empty;

        public string TRANSAKTION_NAME { get; set; } = string.Empty;

        public string AMOUNT { get; set; } = string.Empty;

        public string DESCRIPT { get; set; } = string.Empty;

        public string DESCRIPT2 { get; set; } = string.Empty;

        public string SCANNER_NAME { get; set; } = string.Empty;

        public string SCREEN_NAME { get; set; } = string.Empty;

        /// <summary>
        /// Latitude, longitude and altitude are stored as strings, separate from the combined text
        /// in GPS_COORD, and nothing here keeps the two forms in step.
        /// </summary>
        public string LATITUDE { get; set; } = string.Empty;

        public string LONGITUDE { get; set; } = string.Empty;

        public string ALTITUDE { get; set; } = string.Empty;

        public string INVENTORY_ID { get; set; } = string.Empty;

        public string INVENTORY_NAME { get; set; } = string.Empty;

        public string INVENTORY_GUID { get; set; } = string.Empty;

        public string XDATE { get; set; } = string.Empty;

        public string XNOTE { get; set; } = string.Empty;

        public string GPS_COORD { get; set; } = string.Empty;

        public string BLE_SIGNAL { get; set; } = string.Empty;

        public string NFC_SIGNAL { get; set; } = string.Empty;

        /// <summary>
        /// IsToSend
        /// </summary>
        public bool IsToSend { get; set; } = false;

        /// <summary>
        /// Guid
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Free text that sits beside the named columns, so it can carry result details that have
        /// no column of their own.
        /// </summary>
        public string resultMetadataToString { get; set; } = string.Empty;

        public DynamicAssetDB()
        {
        }
    }
}
