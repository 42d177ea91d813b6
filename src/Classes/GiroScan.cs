using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ScanMELVINEX.Classes
{
    /// <summary>
    /// A GiroCode (EPC QR code) scan sent by the phone inside FileTransfer.ByteContent, as XML.
    /// The code's text holds one field a line: BCD, version, charset, SCT, BIC, name, IBAN,
    /// amount (EUR12.34), purpose, reference, text.
    /// </summary>
    [Serializable]
    public class GiroScan
    {
        public string Barcode_Value { get; set; } = string.Empty;

        [XmlIgnore]
        public Dictionary<string, string> GiroDictionary { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Fills GiroDictionary with the fields of the code that hold a value: BIC, Name, IBAN,
        /// Amount (without the currency), Reference and Information (the unstructured text).
        /// </summary>
        public void FillDictionary()
        {
            GiroDictionary = new Dictionary<string, string>();
            string[] lines = (Barcode_Value ?? string.Empty).Replace("\r\n", "\n").Split('\n');

            string amount = Field(lines, 7);
            if (amount.StartsWith("EUR", StringComparison.Ordinal))
            {
                amount = amount.Substring(3);
            }

            AddField("BIC", Field(lines, 4));
            AddField("Name", Field(lines, 5));
            AddField("IBAN", Field(lines, 6));
            AddField("Amount", amount);
            AddField("Reference", Field(lines, 9));
            AddField("Information", Field(lines, 10));
        }

        private static string Field(string[] pLines, int pIndex)
        {
            return pIndex < pLines.Length ? pLines[pIndex].Trim() : string.Empty;
        }

        private void AddField(string pName, string pValue)
        {
            if (!string.IsNullOrEmpty(pValue))
            {
                GiroDictionary.Add(pName, pValue);
            }
        }
    }
}
