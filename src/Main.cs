using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ScanMELVINEX.Classes;
using ScanMELVINEX.Database;

namespace ScanMELVINEX
{
    /// <summary>
    /// Helpers shared by the forms and the listeners.
    /// </summary>
    public static class Main
    {
        /// <summary>
        /// the tables of the database that ScanMelvinexDatabase.GetDataSet knows
        /// </summary>
        public static readonly List<string> DatabaseTables = new List<string>
        {
            "ParameterDB", "RegexDB", "EventDB", "ClientDB", "PriorityDB", "TransactionDB",
            "ScreenDB", "ElementDB", "MappingDB", "InventoryDB", "DynamicAssetDB"
        };

        #region XML

        /// <summary>
        /// XmlSerializer text (UTF-8, one line) of the object
        /// </summary>
        public static string SerializeToXML(object pObject)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    new XmlSerializer(pObject.GetType()).Serialize(writer, pObject);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// the object of the XML text, or null when the text is no XML document of T
        /// </summary>
        public static T DeserializeFromXML<T>(string pXml) where T : class
        {
            if (string.IsNullOrEmpty(pXml))
            {
                return null;
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (XmlReader reader = XmlReader.Create(new StringReader(pXml)))
                {
                    return serializer.CanDeserialize(reader) ? (T)serializer.Deserialize(reader) : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// the object of UTF-8 XmlSerializer bytes (FileTransfer.ByteContent), or null
        /// </summary>
        public static T ByteArrayToObject<T>(byte[] pBytes) where T : class
        {
            return pBytes == null ? null : DeserializeFromXML<T>(Encoding.UTF8.GetString(pBytes));
        }

        #endregion

        #region text

        /// <summary>
        /// the text without control characters (CR, LF, TAB, GS...)
        /// </summary>
        public static string RemoveControlCharacters(string pText)
        {
            return pText == null ? null : new string(pText.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// the text made safe for SendKeys: + ^ % ~ ( ) { } [ ] are typed literally, CR/LF become
        /// {ENTER} and TAB becomes {TAB}
        /// </summary>
        public static string RemarkControlCharacters(string pText)
        {
            if (pText == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            string text = pText.Replace("\r\n", "\n");
            foreach (char c in text)
            {
                if ("+^%~(){}[]".IndexOf(c) > -1)
                {
                    sb.Append('{').Append(c).Append('}');
                }
                else if (c == '\r' || c == '\n')
                {
                    sb.Append("{ENTER}");
                }
                else if (c == '\t')
                {
                    sb.Append("{TAB}");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// letters and digits from a cryptographic random number generator
        /// </summary>
        public static string GetRandomAlphanumericString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            StringBuilder sb = new StringBuilder();
            byte[] data = new byte[1];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                while (sb.Length < length)
                {
                    rng.GetBytes(data);
                    // values from 248 on would favour the first characters
                    if (data[0] < 248)
                    {
                        sb.Append(chars[data[0] % chars.Length]);
                    }
                }
            }
            return sb.ToString();
        }

        public static bool IsNumeric(object pValue)
        {
            return pValue != null && double.TryParse(Convert.ToString(pValue, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out _);
        }

        #endregion

        #region files and shell

        /// <summary>
        /// the folder, created if missing, ending in a directory separator; an empty path gives the
        /// user's documents folder
        /// </summary>
        public static string CheckFolderPath(string pPath)
        {
            string path = string.IsNullOrEmpty(pPath) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : pPath;
            Directory.CreateDirectory(path);
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                path += Path.DirectorySeparatorChar;
            }
            return path;
        }

        /// <summary>
        /// the extension in lower case, with its dot (.xml)
        /// </summary>
        public static string getFileType(string path)
        {
            return Path.GetExtension(path).ToLowerInvariant();
        }

        public static void OpenUrl(string pUrl)
        {
            try
            {
                Process.Start(pUrl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// opens the folder of the file in the explorer, with the file selected
        /// </summary>
        public static void OpenFileInWindowsExplorer(string path)
        {
            try
            {
                Process.Start("explorer.exe", "/select,\"" + path + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region paste to app

        /// <summary>
        /// SendKeys codes offered as prefix and postfix, the empty entry first
        /// </summary>
        public static List<string> GetKeyList()
        {
            return new List<string>
            {
                "", "{ENTER}", "{TAB}", "{ESC}", "{BACKSPACE}", "{DELETE}", "{INSERT}", "{HOME}", "{END}",
                "{PGUP}", "{PGDN}", "{UP}", "{DOWN}", "{LEFT}", "{RIGHT}", "{F1}", "{F2}", "{F3}", "{F4}",
                "{F5}", "{F6}", "{F7}", "{F8}", "{F9}", "{F10}", "{F11}", "{F12}"
            };
        }

        public static List<string> GetProgramList()
        {
            return new List<string> { "", "notepad", "WINWORD", "EXCEL", "MSACCESS" };
        }

        /// <summary>
        /// the program for a file extension (SettingsPaste2App, Form1.SendKeysToWindow)
        /// </summary>
        public static string GetProgram(string extension)
        {
            switch (extension)
            {
                case ".txt":
                    return "notepad";
                case ".doc":
                case ".docx":
                    return "WINWORD";
                case ".xls":
                case ".xlsx":
                    return "EXCEL";
                case ".mdb":
                    return "MSACCESS";
                default:
                    return "";
            }
        }

        /// <summary>
        /// whether an installed program's name contains the name; false where the list can't be read
        /// </summary>
        public static bool IsInstalled(string name)
        {
            try
            {
                return Programs.GetInstalledPrograms().Cast<string>().Any(p => p.Contains(name));
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region database

        /// <summary>
        /// a DataTable with one column per column of T's SQLite table and one row per item
        /// </summary>
        public static DataTable CreateDataTable<T>(IEnumerable<T> items, string tableName)
        {
            SQLite.TableMapping mapping = new SQLite.TableMapping(typeof(T));
            DataTable table = new DataTable(tableName);
            foreach (SQLite.TableMapping.Column column in mapping.Columns)
            {
                table.Columns.Add(column.Name, Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType);
            }
            foreach (T item in items)
            {
                table.Rows.Add(mapping.Columns.Select(c => c.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>
        /// the database's tables as DataSet XML with its schema, as Form1.RefreshDatabase reads it
        /// </summary>
        public static string DatasetToString()
        {
            DataSet dataSet = new ScanMelvinexDatabase().GetDataSet(DatabaseTables);
            using (StringWriter writer = new StringWriter())
            {
                dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        #endregion

        #region script

        /// <summary>
        /// the scan's values for a script: P1 = barcode value, its names and values, then array;
        /// empty for a null transfer or a file
        /// </summary>
        public static List<KeyValuePair<string, string>> GetData(FileTransfer pTransfer, ServerSettings pServerSettings)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            if (pTransfer == null || pTransfer.transferType == FileTransfer.TransferType.FILE || pTransfer.transferType == FileTransfer.TransferType.CONFIGXML)
            {
                return pairs;
            }

            if (pTransfer.transferType == FileTransfer.TransferType.SCANGIRO)
            {
                GiroScan giroScan = ByteArrayToObject<GiroScan>(pTransfer.ByteContent);
                giroScan.FillDictionary();
                pairs.Add(new KeyValuePair<string, string>("P1", giroScan.Barcode_Value));
                pairs.AddRange(giroScan.GiroDictionary);
            }
            else
            {
                TransferObject transferObject = ByteArrayToObject<TransferObject>(pTransfer.ByteContent);
                transferObject.StringToKeyAndValueList();
                pairs.Add(new KeyValuePair<string, string>("P1", transferObject.Barcode_Value));
                pairs.AddRange(transferObject.NameAndValueList.Select(n => new KeyValuePair<string, string>(n.Name, n.Value)));
            }
            pairs.Add(new KeyValuePair<string, string>("array", ""));
            return pairs;
        }

        /// <summary>
        /// Runs the script with P1 as string and array as the list of the pairs without "array"
        /// itself, P1 included, as PowerShellScriptForm does, and returns its output lines; an
        /// error gives one line "Error: message".
        /// </summary>
        public static List<string> StartPowerShellScript(string script, List<KeyValuePair<string, string>> pairs)
        {
            try
            {
                using Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create());
                runspace.Open();
                using Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.AddScript(script);
                foreach (var pair in pairs)
                {
                    if (pair.Key == "P1")
                    {
                        pipeline.Commands[0].Parameters.Add(new CommandParameter(pair.Key, pair.Value));
                    }
                    else if (pair.Key == "array")
                    {
                        pipeline.Commands[0].Parameters.Add(new CommandParameter(pair.Key, pairs.Where(p => p.Key != "array").ToList()));
                    }
                }
                var results = pipeline.Invoke();
                runspace.Close();
                return results.Where(r => r != null).Select(r => r.ToString()).ToList();
            }
            catch (Exception ex)
            {
                return new List<string> { "Error: " + ex.Message };
            }
        }

        #endregion
    }
}
