using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ScanMELVINEX
{
    /// <summary>
    /// Looks up COM objects (e.g. an open Word document) in the Windows running object table.
    /// </summary>
    public static class RunningObjectTable
    {
        [DllImport("ole32.dll")]
        private static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable prot);

        [DllImport("ole32.dll")]
        private static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

        /// <summary>
        /// the object registered under the display name (e.g. a document's path), or null
        /// </summary>
        public static object GetRunningCOMObjectByName(string displayName)
        {
            GetRunningObjectTable(0, out IRunningObjectTable table);
            CreateBindCtx(0, out IBindCtx context);
            table.EnumRunning(out IEnumMoniker monikers);
            IMoniker[] moniker = new IMoniker[1];

            while (monikers.Next(1, moniker, IntPtr.Zero) == 0)
            {
                moniker[0].GetDisplayName(context, null, out string name);
                if (string.Equals(name, displayName, StringComparison.OrdinalIgnoreCase))
                {
                    table.GetObject(moniker[0], out object runningObject);
                    return runningObject;
                }
            }
            return null;
        }
    }
}
