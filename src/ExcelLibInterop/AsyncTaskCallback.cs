/*
 * Callback contract for an async task; its booleans cross native interop as one-byte values.
 */
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
    public interface AsyncTaskCallback
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Start();
        void End([MarshalAs(UnmanagedType.U1)] bool result);
        void SetError(int error);
        AsyncProgressTracker Progress();
    }
}
