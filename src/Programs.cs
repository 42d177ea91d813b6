/*
 * Lists installed software by reading display names from the machine-wide Uninstall registry key,
 * then drops entries whose names look like updates, hotfixes or service packs.
 */
using System;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace ScanMELVINEX
{
    public static class Programs
    {
        /// <summary>
        /// Returns a StringCollection of installed programs.</summary>
        static StringCollection installedPrograms()
        {
            StringCollection sc = new StringCollection();

            String keyName;
            keyName = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

            // OpenSubKey opens the key read-only and yields null when it is absent, which leads to
            // the exception below.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName);
            if (rk != null)
            {
                String[] sa = rk.GetSubKeyNames();
                for (int i = 0; i < sa.Length; i++)
                {
                    RegistryKey skey = rk.OpenSubKey(sa[i]);
                    String keyValue = (String)skey.GetValue("DisplayName");
                    // Subkeys with neither DisplayName nor QuietDisplayName are skipped.
                    if (keyValue == null)
                        keyValue = (String)skey.GetValue("QuietDisplayName");
                    if (keyValue != null)
                        sc.Add(keyValue);
                    skey.Close();
                }
                rk.Close();
            }
            else
            {
                throw new Exception("Registry-Schluessel" + Registry.LocalMachine.Name + "\\" + keyName + " nicht gefunden");
            }
            return sc;
        }
        public static StringCollection GetInstalledPrograms()
        {
            StringCollection installed = installedPrograms();
            // Walking from the end keeps RemoveAt from shifting entries not yet checked; removing
            // index 3 moves index 4 into 3, which was already visited.
            for (int i = installed.Count - 1; i >= 0; i--)
            {
                // Matching is case-sensitive substring search, so any name containing "Service"
                // anywhere is dropped, while "update" in lower case is kept.
                if (installed[i].Contains("Hotfix") || installed[i].Contains("Service") || installed[i].Contains("Sicherheitsupdate") || installed[i].Contains("Update") || installed[i].Contains("Security Update"))
                    installed.RemoveAt(i);
            }
            return installed;
        } //Ende der Methode GetInstalledPrograms()
    } 
}
