using Microsoft.Office.Interop.Excel;
using System;
using System.Runtime.InteropServices;

namespace ScanMELVINEX
{
    /// <summary>
    /// Builds a new workbook in a separately started Excel instance and saves it to the output path
    /// in SaveAndExit.
    /// </summary>
    public class XlWorkbook
    {
        #region Variablen

        // die Excel-Application
        protected Application m_excel = null;

        // das Workbook
        protected Microsoft.Office.Interop.Excel.Workbook m_workbook = null;

        // der Pfad zur Vorlagendatei (xlsx)
        protected string m_vorlage_datei = null;

        // der volle Pfad zur Ausgabedatei (xlsx)
        protected string m_ausgabe_datei = null;

        #endregion

        #region Konstruktor/Destruktor

        public XlWorkbook(string _vorlage_datei, string _ausgabe_datei)
        {
            // Excel-Anwendung starten
            Type ExcelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
            // CreateInstance throws when no Excel is installed.
            m_excel = (Application)Activator.CreateInstance(ExcelType);

            // neue Arbeitsmappe als Basis für die Ausgabedatei
            m_workbook = m_excel.Workbooks.Add();
            m_vorlage_datei = _vorlage_datei;
            m_ausgabe_datei = _ausgabe_datei;
        }

        #endregion

        #region Methoden (öffentliche)

        /// <summary>
        /// Fügt der Arbeitsmappe ein neues Arbeitsblatt mit dem angegebenen Namen hinzu
        /// </summary>
        /// <param name="_name">Name des neuen Arbeitsblatts</param>
        public Worksheet AddWorksheet(string _name)
        {
            // Worksheets.Add inserts before the active sheet, so sheets added one after another
            // end up in reverse order. Excel rejects names that are duplicate or longer than 31
            // characters.
            var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)m_workbook.Worksheets.Add();
            worksheet.Name = _name;

            return worksheet;
        }

        #endregion

        #region Durchführung

        public void SaveAndExit()
        {
            // speichern
            try
            {
                m_workbook.SaveAs(m_ausgabe_datei, XlFileFormat.xlOpenXMLWorkbook, AccessMode: XlSaveAsAccessMode.xlShared);
            }
            finally
            {
                // schließen, auch wenn das Speichern fehlschlägt
                m_excel.Quit();
                // Both objects are released after Quit. Without the release, the Excel process can
                // keep running.
                Marshal.ReleaseComObject(m_workbook);
                Marshal.ReleaseComObject(m_excel);
            }
        }

        #endregion
    }
}
