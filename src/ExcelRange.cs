/*
 * Wraps a pointer to a native range layout and manages its lifetime through the dispose pattern.
 * Is reports whether that native object is populated; Dispose(true) routes to Destroy, and the
 * non-disposing path routes to FinalizeNative.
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
    /// <summary>
    /// C++ class that represents unique identifier of one cell-range in CLI/C#, with arbitrary cell/sheet borders.
    /// </summary>
    public partial class ExcelRange : IDisposable
    {
        unsafe internal NativeLayouts.UnmanagedExcelRange* m_pUnmanaged;

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Is()
        {
            // The null check short-circuits, so the first 64-bit word is read only when the
            // pointer is set; a zero word counts as empty.
            bool result = m_pUnmanaged != null && *(long*)m_pUnmanaged != 0;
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
            // Suppressing finalization after Destroy keeps the non-disposing path from running
            // later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
