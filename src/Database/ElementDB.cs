/*
 * Stores the configuration of one screen element as a row: its name and source, scores, data,
 * element, action and result types, text and default value, a regex link, accepted barcode types,
 * layout and flags for focus, counting, display, import and export. Two computed views are not
 * columns: BarcodeList splits the semicolon-separated BarcodeTypes text, and ValueCountPairs
 * rebuilds a name-to-count dictionary from the JSON in PropertiesSerialisedEvent. Add and Clear
 * change the counts by rewriting that JSON, so the counts outlive a save and reload only because
 * they live in that single string column.
 */
using Newtonsoft.Json;
using SQLite;
using System.Collections.Generic;
using System.Linq;

namespace ScanMELVINEX.Database
{
    public class ElementDB : BusinessEntityBase
    {
        /// <summary>
        /// Marked Ignore so it is never stored; it is rebuilt from BarcodeTypes on every read.
        /// </summary>
        [Ignore]
        public List<string> BarcodeList
        {
            get
            {
                List<string> lst = new List<string>();
                // An empty BarcodeTypes gives an empty list rather than a list holding one empty
                // string.
                if (!string.IsNullOrEmpty(BarcodeTypes))
                {
                    // "QR_CODE;EAN_13" yields two entries, while a trailing ";" or ";;" adds empty
                    // entries because the split keeps them.
                    lst = BarcodeTypes.Split(';').ToList();
                }
                return lst;
            }
        }

        /// <summary>
        /// _properties as STRING
        /// </summary>
        public string PropertiesSerialisedEvent { get; set; } = string.Empty;

        /// <summary>
        /// Each read deserializes a new dictionary, so changing the returned object changes nothing
        /// stored; use Add to change counts.
        /// </summary>
        [Ignore]
        public Dictionary<string, int> ValueCountPairs
        {
            get
            {
                // Empty JSON returns null, not an empty dictionary, so callers must check for
                // null; malformed JSON makes the deserializer throw.
                if (!string.IsNullOrEmpty(PropertiesSerialisedEvent))
                {
                    return JsonConvert.DeserializeObject<Dictionary<string, int>>(PropertiesSerialisedEvent);
                }
                else return null;
            }

        }

        public string Name { get; set; } = string.Empty;

        public System.Guid Guid { get; set; } = System.Guid.NewGuid();

        public string Source { get; set; } = string.Empty;

        public int Score { get; set; } = 0;

        public int NegativeScore { get; set; } = 0;

        public bool Invalid { get; set; } = false;

        public int PriorityNumber { get; set; } = 0;

        public string DataType { get; set; } = string.Empty;

        public string ElementType { get; set; } = string.Empty;

        public string ActionType { get; set; } = string.Empty;

        public string ResultType { get; set; } = string.Empty;

        public string Text { get; set; } = string.Empty;

        public string DefaultValue { get; set; } = string.Empty;

        public int ValueLength { get; set; } = 0;

        public int ValueOffset { get; set; } = 0;

        /// <summary>
        /// ScreenElementNumber
        /// </summary>
        public int ScreenElementNumber { get; set; } = 1;

        public int HigthInLines { get; set; } = 1;

        public string RegexGuid { get; set; } = string.Empty;

        public string RegexString { get; set; } = string.Empty;

        public string BarcodeTypes { get; set; } = string.Empty;

        public string ScreenGuid { get; set; } = string.Empty;

        public string GS1AI { get; set; } = string.Empty;

        public bool HasFocus { get; set; } = false;

        public bool Count { get; set; } = false;

        public bool CountThisField { get; set; } = false;

        /// <summary>
        /// Amount of records to be counted if more than 1 are given
        /// </summary>
        public int Quantity { get; set; } = 0;

        public bool ReadOnly { get; set; } = true;

        public bool ClearAfterSend { get; set; } = false;

        public bool Mandatory { get; set; } = true;

        public bool Show { get; set; } = true;

        public bool Import { get; set; } = false;

        public bool Export { get; set; } = true;

        public ElementDB()
        {
        }

        /// <summary>
        /// Reads the stored counts, adds or updates the one name, then writes all of them back as
        /// JSON.
        /// </summary>
        public void Add(string name, int val = 0)
        {
            // start from the stored counts, so a reloaded element keeps them
            Dictionary<string, int> valueCountPairs = ValueCountPairs ?? new Dictionary<string, int>();
            // A new name starts at val, so Add("x") records x with 0.
            if (!valueCountPairs.ContainsKey(name))
            {
                valueCountPairs.Add(name, val);
            }
            else
            {
                // An existing name is incremented: after Add("x", 2) and Add("x", 3), x holds 5.
                valueCountPairs[name] = valueCountPairs[name] + val;
            }

            // Writing back is what makes the change last, because ValueCountPairs returns a copy.
            this.PropertiesSerialisedEvent = JsonConvert.SerializeObject(valueCountPairs);
        }

        /// <summary>
        /// Empties the JSON, which holds the counts, so Add starts from none.
        /// </summary>
        public void Clear()
        {
            PropertiesSerialisedEvent = string.Empty;
        }
    }
}
