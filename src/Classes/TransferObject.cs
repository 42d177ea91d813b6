using System;
using System.Collections.Generic;

namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// A scan sent by the phone inside FileTransfer.ByteContent, as XML: the barcode, the scan's
    /// Guid and its values as key/value text, one "Name=Value" pair a line.
    /// </summary>
    [Serializable]
    public class TransferObject
    {
        public string Barcode_Value { get; set; } = string.Empty;

        public Guid ScanGuid { get; set; }

        /// <summary>
        /// key/value text of the scan, one "Name=Value" pair a line
        /// </summary>
        public string KeyAndValueString { get; set; } = string.Empty;

        public List<NameAndValue> NameAndValueList { get; set; } = new List<NameAndValue>();

        /// <summary>
        /// Fills NameAndValueList from KeyAndValueString; each line is split at its first "=",
        /// lines without "=" are skipped.
        /// </summary>
        public void StringToKeyAndValueList()
        {
            NameAndValueList = new List<NameAndValue>();
            if (string.IsNullOrEmpty(KeyAndValueString))
            {
                return;
            }

            foreach (string line in KeyAndValueString.Replace("\r\n", "\n").Split('\n'))
            {
                int index = line.IndexOf('=');
                if (index < 0)
                {
                    continue;
                }
                NameAndValueList.Add(new NameAndValue { Name = line.Substring(0, index), Value = line.Substring(index + 1) });
            }
        }
    }
}
