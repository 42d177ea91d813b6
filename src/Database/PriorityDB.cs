/*
 * Links a barcode format to a priority and an optional regex; the format is stored as its name
 * through BarcodeAsString, while the enum value sits in a private property.
 */
using SQLite;
using System;
using ZXing;

namespace ScanMELVINEX.Database
{
    public class PriorityDB : BusinessEntityBase
    {
        /// <summary>
        /// BarcodeAsString
        /// </summary>
        public string BarcodeAsString
        {
            get { return this.BarcodeType.ToString(); }
            set
            {
                // Parsing ignores case, so "qr_code" sets QR_CODE; an unknown name or null makes
                // Enum.Parse throw.
                BarcodeType = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), value, true);
            }
        }

        /// <summary>
        /// Ignore keeps the enum out of the table; BarcodeAsString is the stored form.
        /// </summary>
        [Ignore]
        private BarcodeFormat BarcodeType { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// The priority is kept as text and starts at "1".
        /// </summary>
        public string Priority { get; set; } = "1";

        public string RegexValue { get; set; } = string.Empty;

        public string RegexGuid { get; set; } = string.Empty;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public PriorityDB()
        {
        }
    }
}
