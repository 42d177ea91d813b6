/*
 * Keeps a flat list of name/value settings in one XML file under the per-user roaming application
 * data folder, serialized as a List<Setting> with XmlSerializer. The constructor creates the
 * folder and, on first run, seeds the file with one DEFAULT entry. Every later call expects the
 * file to exist and shows a message box when it does not. Each write method rereads the whole file
 * through LoadAll, changes that list in memory and rewrites the file, so the file on disk is the
 * source of truth between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ScanMELVINEX
{
    public class XmlDB
    {
        /// <summary>
        /// Working copy that is replaced on each load or write, so it only mirrors the file as of
        /// the last call.
        /// </summary>
        private List<Setting> settings;
        private string path;
        private string file = "ScanMelvinexDB.xml";
        /// <summary>
        /// Built from the per-user ApplicationData path, so each Windows user gets a separate
        /// settings file.
        /// </summary>
        private string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELMEDOR", "ScanMELVINEX", "Settings");

        public XmlDB()
        {
            path = Path.Combine(this.root, this.file);
            settings = new List<Setting>();
            try
            {
                if (!Directory.Exists(root))
                {
                    Directory.CreateDirectory(root);
                }

                // Only a missing file is seeded, so the DEFAULT entry is not re-added after a user
                // deletes it.
                if (!File.Exists(this.path))
                {
                    settings.Add(new Setting { Name = "DEFAULT", Value = "Value" });
                    using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                        xs.Serialize(fs, settings);
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only reported; the object is still constructed and later calls
                // fall into their "Database not found" branch.
                MessageBox.Show("Errror: " + ex);
            }
        }

        /// <summary>
        /// Upsert by name: with file entries A=1 and B=2, Save("A","9") rereads the file, drops A,
        /// appends A=9 and writes B=2, A=9, so the changed entry moves to the end.
        /// </summary>
        public void Save(string pName, string pValue)
        {
            if (File.Exists(this.path))
            {
                settings = this.LoadAll();
                // FileMode.Create truncates the file, so LoadAll has to run before this stream
                // opens, or the read would see an empty file.
                using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    // Removing every match before adding keeps at most one entry per name, even if
                    // the file held duplicates.
                    settings.RemoveAll(x => x.Name == pName);
                    settings.Add(new Setting { Name = pName, Value = pValue });
                    xs.Serialize(fs, settings);
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
            }
        }

        /// <summary>
        /// Same read, remove, append and rewrite sequence as the string overload, but the caller's
        /// Setting object itself goes into the list.
        /// </summary>
        public void Save(Setting pSetting)
        {
            if (File.Exists(this.path))
            {
                settings = this.LoadAll();
                using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    settings.RemoveAll(x => x.Name == pSetting.Name);
                    settings.Add(pSetting);
                    xs.Serialize(fs, settings);
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
            }
        }

        /// <summary>
        /// Rereads the file on every call and returns the first entry whose name matches exactly
        /// and case-sensitively, or null when none matches or the file is missing.
        /// </summary>
        public Setting Load(string pName)
        {
            if (File.Exists(this.path))
            {
                using (FileStream fs = new FileStream(this.path, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    this.settings = (xs.Deserialize(fs) as List<Setting>);
                    fs.Close();
                }
                return this.settings.FindAll(x => x.Name == pName).FirstOrDefault();
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
                return null;
            }
        }

        /// <summary>
        /// Returns a fresh list from disk without touching the settings field; the write methods
        /// use it as their first step.
        /// </summary>
        public List<Setting> LoadAll()
        {
            if (File.Exists(this.path))
            {
                using (FileStream fs = new FileStream(this.path, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    List<Setting> result = (xs.Deserialize(fs) as List<Setting>);
                    fs.Close();
                    return result;
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
                return null;
            }
        }

        /// <summary>
        /// A name that is not present still causes the file to be rewritten with the same entries.
        /// </summary>
        public void Delete(string pName)
        {
            if (File.Exists(this.path))
            {
                settings = this.LoadAll();
                using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    settings.RemoveAll(x => x.Name == pName);
                    xs.Serialize(fs, settings);
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
            }
        }

        /// <summary>
        /// Writes an empty list back, so the file stays valid XML and later loads return an empty
        /// list rather than null.
        /// </summary>
        public void DeleteAll(string pName)
        {
            if (File.Exists(this.path))
            {
                settings = this.LoadAll();
                using (FileStream fs = new FileStream(this.path, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<Setting>));
                    settings.Clear();
                    xs.Serialize(fs, settings);
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("Error: Database not found.");
            }
        }
    }

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor and the public read/write
    /// properties.
    /// </summary>
    public class Setting
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
