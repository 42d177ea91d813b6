/*
 * Records one scan result: its text, barcode format name and priority, with a timestamp in UTC
 * ticks taken when the object is created.
 */
using System;

namespace ScanMELVINEX.Database
{
    /// <summary>
    /// This class holds the information of scan
    /// </summary>
    public class ResultDB : BusinessEntityBase
    {
        public long Timestamp { get; set; } = DateTime.UtcNow.Ticks;

        public string Text { get; set; } = string.Empty;

        public string BarcodeFormat { get; set; } = string.Empty;

        /// <summary>
        /// Has no initializer, so it is 0 until it is set.
        /// </summary>
        public int Priority { get; set; }

        public ResultDB()
        {
        }

        public ResultDB(string _xvalue)
        {
            this.Text = _xvalue;
        }
    }
}
