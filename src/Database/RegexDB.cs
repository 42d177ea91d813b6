/*
 * Describes one regular expression setting: a name, the pattern text in xvalue, the field it
 * applies to, and options for length bounds, start and end anchors, allowed letter and digit
 * classes, plus a test string and visibility flags.
 */
using System;

namespace ScanMELVINEX.Database
{
    public class RegexDB : BusinessEntityBase
    {
        public DateTime dateTimeEvent { get; set; } = DateTime.UtcNow;

        public string xname { get; set; } = string.Empty;

        public string xvalue { get; set; } = string.Empty;

        public string xfield { get; set; } = string.Empty;

        public bool xactiv { get; set; } = false;

        public bool isEditable { get; set; } = true;

        /// <summary>
        /// Both length bounds are stored as text, "0" and "999", so callers must parse them before
        /// they can compare.
        /// </summary>
        public string minLength { get; set; } = "0";

        public string maxLength { get; set; } = "999";

        public bool startOfString { get; set; } = true;

        public bool endOfString { get; set; } = true;

        public bool uppercaseLetters { get; set; } = true;

        public bool lowercaseLetters { get; set; } = true;

        public bool digits { get; set; } = true;

        public string testString { get; set; } = string.Empty;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public bool isToShow { get; set; } = true;

        public bool isDefault { get; set; } = false;

        public RegexDB()
        {
        }

        /// <summary>
        /// Sets only name, pattern, field and the active flag, which is stored as xactiv; every
        /// other option keeps its default.
        /// </summary>
        public RegexDB(string _xname, string _xvalue, string _xfield, bool _xactive)
        {
            xname = _xname;
            xvalue = _xvalue;
            xfield = _xfield;
            xactiv = _xactive;
        }
    }
}
