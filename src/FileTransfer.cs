/*
 * Carries one transferred item: a type tag, a name, a size, and its content as text or bytes.
 * Dispose(bool) follows the standard dispose pattern around an owned SafeHandle.
 */
using System;

namespace ScanMELVINEX
{
    public class FileTransfer : IDisposable
    {
        public enum TransferType
        {
            SCANONLY = 0,
            FILE = 1,
            CONFIGXML = 2,
            SCANGIRO = 3,
            SCANGS1 = 4,

            SCANVALUES = 6
        }

        private bool disposed = false;

        /// <summary>
        /// Wraps a zero pointer with ownsHandle true, so disposal goes through the normal
        /// SafeHandle release path.
        /// </summary>
        private System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, true);
        public TransferType transferType = TransferType.FILE;

        public string Name { get; set; } = string.Empty;
        public int Size { get; set; } = 0;
        public string Content { get; set; } = string.Empty;
        public byte[] ByteContent { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (disposed) return;

            if (disposing)
            {
                handle.Dispose();
            }

            disposed = true;
        }
    }
}
