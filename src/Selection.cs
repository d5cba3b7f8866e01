/*
 * Holds a private pointer to a native selection layout and tests it the same way ExcelRange does.
 * The dispose pattern calls Destroy when disposing and FinalizeNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{
    public partial class Selection : IDisposable
    {
        private unsafe NativeLayouts.UnmanagedSelection* m_pUnmanagedImpl;

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Is()
        {
            // This is false for a null pointer or a zero first 64-bit word; a null pointer is
            // never dereferenced.
            bool result = m_pUnmanagedImpl != null && *(long*)m_pUnmanagedImpl != 0;
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
            else
            {
                FinalizeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until Dispose has finished.
            GC.KeepAlive(this);
        }
    }
}
