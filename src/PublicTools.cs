/*
 * Carries event data for barcode scans and requests, and keeps process-wide license state in the
 * static fields of Lizenz. Check copies the key and company values from ServerSettings and calls
 * Initialize. Initialize hashes the company values with MD5 and compares the stored key against
 * that hash: a matching eight-character prefix marks the key valid, differing bits switch features
 * on, and XORed hex pairs give an expiry date. Licensed, TestLicense and Feature read whatever
 * Initialize left, so they return defaults until it has run.
 */
using Microsoft.VisualBasic;
using System;
using System.Numerics;

namespace ScanMELVINEX
{
    public class BarcodeEventArgs : EventArgs
    {
        public string Barcode;

        public BarcodeEventArgs(string pBarcode)
        {
            Barcode = pBarcode;
        }
    }

    public class AnfrageEventArgs : EventArgs
    {
        public object AnfrageSteller;
        public string Anfrage;

        public AnfrageEventArgs(object pAnfrageSteller, string pAnfrage)
        {
            AnfrageSteller = pAnfrageSteller;
            Anfrage = pAnfrage;
        }
    }

    public class Lizenz
    {
        private static bool _keyexist = false;

        private static DateTime _expiredate;

        /// <summary>
        /// Indexed by the Features values; FeatureInt returns false for any index outside 0 to 19
        /// instead of reading past the array.
        /// </summary>
        private static bool[] _feature = new bool[20]; // maximal 20 features möglich 

        /// <summary>
        /// Each value is an index into _feature; indices without a name here can only be read
        /// through FeatureInt.
        /// </summary>
        public enum Features
        {
            UnlimitedRunTime = 0,
            Licensed = 1,
            CGA = 3,
            TrialLicense = 19
        }

        public enum LicenseMode
        {
            standard,
            company
        }

        private static string _lk;

        public static bool KeyExist
        {
            get
            {
                return _keyexist;
            }
        }

        public static string LK
        {
            get
            {
                return _lk;
            }
            set
            {
                _lk = value;
            }
        }

        private static string _CompanyID;

        private static string _CompanyText;

        public static string CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        public static string CompanyText
        {
            get { return _CompanyText; }
            set { _CompanyText = value; }
        }

        /// <summary>
        /// Although this is an instance constructor, it writes the static key and company fields,
        /// so every instance shares them; it does not call Initialize.
        /// </summary>
        public Lizenz(string ikey, string iCompanyID, string iCompanyText)
        {
            LK = ikey;
            CompanyID = iCompanyID;
            CompanyText = iCompanyText;
        }

        /// <summary>
        /// Returns the MD5 digest of the ASCII bytes as 32 uppercase hex characters, two per byte.
        /// For example, byte 0x0A comes back from Hex as "A" and is padded to "0A", which keeps the
        /// fixed width that the substring offsets in Initialize rely on.
        /// </summary>
        public static string MD5StringHash(string strString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider x = new
            System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bs;
            byte[] hash;
            string s = "";
            string se = "";
            bs = System.Text.Encoding.ASCII.GetBytes(strString);
            hash = x.ComputeHash(bs);
            for (int i = 0; i <= (hash.Length - 1); i++)
            {
                se = Microsoft.VisualBasic.Conversion.Hex(hash[i]);
                if ((Strings.Len(se) == 1)) se = "0" + se;
                s = s + se;
            }
            return s;
        }

        private static string _timestamp;

        /// <summary>
        /// Non-short-circuit operators evaluate every part. The result is true only when the
        /// Licensed bit is set and either the UnlimitedRunTime bit is set or the expiry date is
        /// still in the future.
        /// </summary>
        public static bool Licensed
        {
            get
            {
                if ((Feature(Features.UnlimitedRunTime) | ((ExpireDate.Subtract(System.DateTime.Now).TotalSeconds) > 0)) & Feature(Features.Licensed))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Uses the same time condition as Licensed but needs the Licensed bit off and _isvalid
        /// set, so Licensed and TestLicense are never both true.
        /// </summary>
        public static bool TestLicense
        {
            get
            {
                if ((Feature(Features.UnlimitedRunTime) | ((ExpireDate.Subtract(System.DateTime.Now).TotalSeconds) > 0)) & !Feature(Features.Licensed))
                {
                    if (_isvalid)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        public static bool Feature(Features featureID)
        {
            return FeatureInt(Convert.ToInt32(featureID));
        }

        public static bool FeatureInt(int featureID)
        {
            if ((featureID < 20) & (featureID > -1))
                return _feature[featureID];
            else
                return false;
        }

        public static DateTime ExpireDate
        {
            get
            {
                return _expiredate;
            }
        }

        /// <summary>
        /// Must run before Licensed, TestLicense or Feature are read, because those only reflect
        /// what Initialize stored.
        /// </summary>
        public static void Check(ServerSettings serverSettings)
        {
            CompanyID = serverSettings.CompanyID;
            CompanyText = serverSettings.CompanyText;
            LK = serverSettings.LK;

            Initialize(LK, CompanyID, CompanyText);
        }

        public static void Initialize(string response, string CustomerID, string Company)
        {
            // Resetting the date first means a missing or rejected key leaves an expiry date in
            // the past.
            _expiredate = new DateTime(1970, 1, 1, 0, 0, 0);
            if (string.IsNullOrEmpty(CustomerID))
            {
                _isvalid = false;
                return;
            }
            // The expected value depends only on the customer and company strings; x below is its
            // hash, 32 hex characters.
            string s = "SCANTXC" + MD5StringHash(MD5StringHash(CustomerID) + MD5StringHash(Company)) + CustomerID;
            // 20 Features anlegen
            bool[] xfeature = new bool[20]; // 20 features erlaubt
            for (int i = 0; i <= 19; i++)
            {
                xfeature[i] = true;
            }
            xfeature[3] = false;
            string x = MD5StringHash(s);
            BigInteger find = BigInteger.Abs(BigInteger.Parse(x, System.Globalization.NumberStyles.HexNumber));
            // A null or short key returns here and leaves _isvalid and the feature bits as any
            // earlier call set them.
            if (response == null) return;
            if (response.Length < 9) return;
            // String equality is ordinal and case-sensitive, and MD5StringHash yields uppercase,
            // so a key with a lowercase prefix fails this test.
            if (response.Substring(0, 8) == x.Substring(0, 8))
            {
                _isvalid = true;
                // BigInteger.Parse with HexNumber reads a leading digit of 8 or above as a
                // negative two's-complement value, hence the Abs before the binary conversion.
                BigInteger bfeature = BigInteger.Abs(BigInteger.Parse(response, System.Globalization.NumberStyles.HexNumber));
                BigInteger hfeature = BigInteger.Abs(BigInteger.Parse(x, System.Globalization.NumberStyles.HexNumber));
                string xx = x.Substring(14);
                BigInteger xid = BigInteger.Parse(xx, System.Globalization.NumberStyles.HexNumber);
                string yy = response.Substring(14);
                BigInteger yid = BigInteger.Parse(yy, System.Globalization.NumberStyles.HexNumber);
                string shfeature = IntToBin(hfeature);
                string sbfeature = IntToBin(bfeature);
                // esfeat works out to the hash's binary length minus 96. For example, a 124-digit
                // binary string gives sfeat 3 and esfeat 28, so feature i compares character 28+i
                // of both strings and is on when the two differ.
                int sfeat = 127 - shfeature.Length;
                int esfeat = 31 - sfeat;
                for (int i = 0; i <= 19; i++)
                    _feature[i] = !(shfeature.Substring(esfeat + i, 1) == sbfeature.Substring(esfeat + i, 1)); // alle zutreffenden Features einschalten
                                                                                                                // nun noch ein time-Stamp feststellen: Ermittlung der Sekundenzahl für die Lizenzgültigkeit
                int[] time8 = new int[8]; // 1 Byte pro Auswertungselement verwenden
                // The body advances i a second time, so the loop runs for i = 0, 2, 4 and 6, reads
                // hex pairs at positions 24 to 31, and fills two time8 slots per pass.
                for (int i = 0; i <= 7; i++)
                {
                    string xs = x.Substring(i + 24, 2);
                    int xx1 = int.Parse(xs, System.Globalization.NumberStyles.HexNumber);
                    string ys = response.Substring(i + 24, 2);
                    int yy1 = int.Parse(ys, System.Globalization.NumberStyles.HexNumber);
                    // The XOR of the two bytes is split into nibbles; for example, 0x31 gives 3
                    // and 1, the two digits of one date field.
                    int s20 = (xx1 ^ yy1);
                    time8[i] = s20 / 16;
                    time8[i + 1] = s20 % 16;
                    i++;
                }
                // The digits are laid out as dd.MM.yyyy, and the fixed offsets below read them
                // back. Day or month values out of range make the DateTime constructor throw.
                _timestamp = time8[0].ToString() + time8[1].ToString() + "." + time8[2].ToString() + time8[3].ToString() + "." + time8[4].ToString() + time8[5].ToString() + time8[6].ToString() + time8[7].ToString();
                int xday = Convert.ToInt32(_timestamp.Substring(0, 2));
                int xmonth = Convert.ToInt32(_timestamp.Substring(3, 2));
                int xyear = Convert.ToInt32(_timestamp.Substring(6, 4));
                _expiredate = new DateTime(xyear, xmonth, xday);
                LK = response;
            }
            else
                _isvalid = false;
        }

        private static bool _isvalid = false;

        /// <summary>
        /// Builds the binary digits most significant first by repeated division by two. For
        /// example, 5 gives "101", and zero gives "0" because the do loop body runs once.
        /// </summary>
        private static string IntToBin(BigInteger IntegerNumber)
        {
            string x = string.Empty;
            BigInteger y = IntegerNumber;
            do
            {
                x = BigInteger.Abs(y % 2).ToString() + x;
                y = y / 2;
            }
            while (y > 0);
            return x;
        }

        private static BigInteger BinToInt(string BinaryNumber)
        {
            int n1 = Strings.Len(BinaryNumber);
            BigInteger y = BigInteger.Zero;
            for (int i = 1; i <= n1; i++)
                y = BigInteger.Add(y, new BigInteger(Conversion.Val(Strings.Mid(BinaryNumber, (n1 - i + 1), 1)) * Math.Pow(2d, (i - 1))));
            return y;
        }
    }
}
