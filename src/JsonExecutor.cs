/*
 * Wraps a pointer to a native executor and sends disposal down one of two paths: Dispose(true)
 * calls Destroy, and Dispose(false) calls FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace ExcelLibInterop
{
	public partial class JsonExecutor : IDisposable
	{
		private unsafe UnmanagedJsonExecutor* _inst;

		unsafe internal JsonExecutor(UnmanagedJsonExecutor* inst)
		{
			_inst = inst;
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
			// Keeps this object reachable until Dispose(true) has finished, so a finalizer cannot
			// run on it meanwhile.
			GC.KeepAlive(this);
		}
	}
}
