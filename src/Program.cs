/*
 * Keeps a second launch from opening another window: a named global mutex is tried without
 * waiting, and if another instance holds it, that instance's window is brought forward and this
 * process exits; otherwise Form1 is shown.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ScanMELVINEX
{
    public class Progr
    {
    }

    static class Program
    {
        /// <summary>
        /// The "Global\" prefix puts the mutex in the machine-wide namespace, so instances in
        /// different user sessions see the same one.
        /// </summary>
        private const string AppGuid = "abb6109c-40ff-4bb6-801e-bfabc7ab2ccf";

        [DllImport("User32.dll", SetLastError = true)]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [STAThread]
        static void Main()
        {
            using (var mutex = new Mutex(false, "Global\\" + AppGuid))
            {
                if (!mutex.WaitOne(0, false))
                {
                    var currentProcess = Process.GetCurrentProcess();
                    var processes = Process.GetProcessesByName("ScanMELVINEX");
                    // If this process is listed first, the second entry is taken as the running
                    // instance.
                    if (currentProcess.Id != processes[0].Id)
                    {
                        SwitchToThisWindow(processes[0].MainWindowHandle, true);
                        return;
                    }
                    else
                    {
                        SwitchToThisWindow(processes[1].MainWindowHandle, true);
                        return;
                    }

                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                var form = new Form1();
                // Run blocks until the form closes, so the mutex stays held while the window is
                // open.
                Application.Run(form);
                
            }
        }
    }
}
