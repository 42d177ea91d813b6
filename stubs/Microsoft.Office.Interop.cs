// STAND-IN for the Office interop assemblies Microsoft.Office.Interop.Excel and .Word. Office is a
// host program these machines lack, so these are only the COM interfaces, with the members the
// program calls; no class implements them here, just as no Office is installed.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Add(object Template = null);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
        void Activate();
        void SaveAs(object Filename = null, object FileFormat = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange);
    }

    public interface Sheets
    {
        object Add();
    }

    public interface Worksheet
    {
        string Name { get; set; }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public interface Document
    {
        void Activate();
    }
}
