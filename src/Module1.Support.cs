// Module1's other part: the native code of the module and of the engine that Module1 and the
// wrappers call, and the C++/CLI module support (the CRT's start-up and exit bookkeeping) in
// managed form. Nothing here starts the module: the start-up methods are there for their callers.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using quarefen.excel;
using NativeLayouts;

namespace CrtImplementationDetails {

/// <summary>
/// Start-up progress marker; only NotStarted is declared, and as 0 it is also the value any
/// zero-filled field of this type starts with.
/// </summary>
internal enum Progress
{
	NotStarted = 0,
}

/// <summary>
/// Only uninitialized is declared; being 0, it is what __scrt_current_native_startup_state holds
/// until something assigns it.
/// </summary>
internal enum __scrt_native_startup_state
{
	uninitialized = 0,
}

internal class ThisModule
{
}

/// <summary>
/// Adds no state to Exception: both constructors pass the message, and the inner exception when
/// given, straight to the base class.
/// </summary>
internal class ModuleLoadException : Exception
{
	internal ModuleLoadException(string message) : base(message) {
	}

	internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
	}
}

/// <summary>
/// Keeps a third exception beside the inner one.
/// </summary>
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	internal Exception NestedException;

	/// <summary>
	/// Only innerException reaches Exception.InnerException; nestedException is reachable solely
	/// through the NestedException field.
	/// </summary>
	internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
		NestedException = nestedException;
	}
}

internal sealed class ModuleUninitializer
{
	/// <summary>
	/// Created once during type initialization, so every caller shares this one instance.
	/// </summary>
	internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

	/// <summary>
	/// The same handler joins both DomainUnload and ProcessExit, so it may be called from either
	/// event and should cope with running more than once; calling AddHandler twice with one
	/// delegate subscribes it twice to each event.
	/// </summary>
	internal void AddHandler(EventHandler handler) {
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}
}

internal static partial class Module1
{
	/// <summary>
	/// Each import binds by name to an export of the native ExcelLib library with the cdecl
	/// convention. SetLastError makes the runtime save the native last-error value for
	/// Marshal.GetLastWin32Error. SuppressUnmanagedCodeSecurity skips the permission stack walk on
	/// each call.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* AllocateLargeBlock(ulong p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void ThrowLengthError();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void Deallocate(void* p0);

	/// <summary>
	/// ag is declared with a 32-byte layout, so the pointer given here must reference at least 32
	/// bytes.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aco(ag* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ael(ag* p0, ag* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aee(cp* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aeh(NativeBlock03* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aei(NativeBlock19* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aej(NativeBlock04* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aek(cm* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void akc(NativeBlock12* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void akd(NativeBlock09* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void akk(NativeBlock21* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void amw(fz* p0, gc* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ami(NativeBlock20* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void amj(NativeBlock16* p0);

	/// <summary>
	/// Returns a pointer to fy, whose declared layout is 64 bytes; managed code never reads its
	/// contents.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe fy* anb(gc* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aob(gj* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ayx(gx* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ayy(NativeBlock14* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ayz(gv* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aza(NativeBlock07* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azb(NativeBlock02* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azc(NativeBlock08* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azd(hh* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void aze(NativeBlock15* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azh(NativeBlock06* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azi(NativeBlock01* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azn(ds* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void azq(NativeBlock10* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void bat(ia* p0, ib* p1);

	/// <summary>
	/// The only import here that returns a plain number, a 64-bit long, rather than a pointer or
	/// nothing.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe long bbf(ib* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void bfp(jk* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe NumberFormatUIData* CopyNumberFormatUIData(NumberFormatUIData* p0, NumberFormatUIData* p1);

	/// <summary>
	/// TablePosition has five 4-byte fields, so the buffer passed here spans 20 bytes;
	/// WriteToUnmanaged fills the same layout from a managed TablePosition.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe TablePosition* InitTablePosition(TablePosition* p0);

	// the engine's side of the wrappers: their native objects and the selected drawing's pixels
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe UnmanagedExcelRange* CreateExcelRange(TableSelection* p0);

	/// <summary>
	/// The WString it returns goes back to the caller: ExcelRange.ToString converts it and then
	/// hands it to ReleaseWString.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe WString* ExcelRangeToWString(UnmanagedExcelRange* p0);

	/// <summary>
	/// ExcelRange.FinalizeNative calls this and then nulls its pointer, so a range is released at
	/// most once.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseExcelRange(UnmanagedExcelRange* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseSelection(UnmanagedSelection* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseStringAsyncResult(UnmanagedStringAsyncResult* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseBoolAsyncResult(UnmanagedBoolAsyncResult* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseIntAsyncResult(UnmanagedIntAsyncResult* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseFormulaChecker(UnmanagedFormulaChecker* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseBaseView(IBaseView* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseJsonExecutor(UnmanagedJsonExecutor* p0);

	/// <summary>
	/// p0 and p1 carry the caller's dpiX and dpiY, and p2 crosses as a single byte (U1) rather than
	/// a 4-byte BOOL. The width and height come back through p3 and p4. A null result means no
	/// image; a non-null buffer is freed with ReleaseNarrowBuffer.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe byte* RenderSelectedDrawing(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, int* p3, int* p4);

	// the domains the module is loaded in, and the default domain's start-up flags
	internal static int domainCount;

	internal static bool initializedNativeFromCctor;

	/// <summary>
	/// Set by InitializeDefaultDomain after its exit handlers are registered;
	/// UninitializeDefaultDomain runs the exit callback only when this or initializedNative is
	/// true.
	/// </summary>
	internal static bool initializedPerProcess;

	/// <summary>
	/// Set only as the last step of InitializeLanguageSupport, so it stays false if any earlier
	/// step throws.
	/// </summary>
	internal static bool nativeStartupComplete;

	internal static bool initializedNative;

	// the per-process exit list (begin and end encoded, size in entries)
	internal static unsafe delegate*<void>* __onexitbegin_m;

	/// <summary>
	/// Like __onexitbegin_m it is stored encoded; decoded, it points one entry past the last
	/// registered function, so end minus begin is the entry count.
	/// </summary>
	internal static unsafe delegate*<void>* __onexitend_m;

	/// <summary>
	/// Capacity of the exit list counted in 8-byte entries, not bytes; zero marks a list that is
	/// absent or has already run, which _exit_callback checks before doing anything.
	/// </summary>
	internal static ulong __exit_list_size;

	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	/// <summary>
	/// Starts at uint.MaxValue, all bits set, instead of the zero a static field would otherwise
	/// hold.
	/// </summary>
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	/// <summary>
	/// Appends one function to the per-process exit list under the managed lock. It returns 0 once
	/// the function is stored, or -1 without touching the list when TryEnterManagedLock fails.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_m(delegate*<void> func)
	{
		int result = -1;
		if (TryEnterManagedLock())
		{
			delegate*<void>* begin = (delegate*<void>*)DecodePointer(__onexitbegin_m);
			// Pointer subtraction on delegate*<void>* counts entries, not bytes, so three stored
			// functions give 3.
			ulong count = (ulong)((delegate*<void>*)DecodePointer(__onexitend_m) - begin);
			// The list is full when the entry count reaches capacity; with 32 entries and a
			// capacity of 32, for example, the next call grows capacity to 64 entries, a 512-byte
			// block.
			if (count >= __exit_list_size)
			{
				__exit_list_size = count + 32;
				// ReAllocHGlobal keeps the stored entries but may move the block, which is why
				// begin is taken from its return value.
				begin = (delegate*<void>*)(void*)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(__exit_list_size * 8));
			}
			// Stored encoded, matching RunExitList, which decodes each entry before calling it.
			begin[count] = (delegate*<void>)EncodePointer((void*)func);
			// Both ends are re-encoded from the possibly moved block, with end one past the new
			// entry.
			__onexitbegin_m = (delegate*<void>*)EncodePointer(begin);
			__onexitend_m = (delegate*<void>*)EncodePointer(begin + count + 1);
			result = 0;
			TryExitManagedLock();
		}
		return result;
	}

	/// <summary>
	/// Runs and discards the per-process list. Zeroing the size afterwards makes a repeated call do
	/// nothing, and ReleaseInitRef is reached only when a list was run.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		if (__exit_list_size != 0)
		{
			RunExitList((delegate*<void>*)DecodePointer(__onexitbegin_m), (delegate*<void>*)DecodePointer(__onexitend_m));
			__onexitbegin_m = null;
			__onexitend_m = null;
			__exit_list_size = 0;
			ReleaseInitRef();
		}
	}

	/// <summary>
	/// Same steps as _exit_callback but on the separate app-domain list fields, so running one list
	/// leaves the other intact.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		if (__exit_list_size_app_domain != 0)
		{
			RunExitList((delegate*<void>*)DecodePointer(__onexitbegin_app_domain), (delegate*<void>*)DecodePointer(__onexitend_app_domain));
			__onexitbegin_app_domain = null;
			__onexitend_app_domain = null;
			__exit_list_size_app_domain = 0;
			ReleaseInitRef();
		}
	}

	// calls the registered functions, the last first, and frees the list
	[SecurityCritical]
	internal static unsafe void RunExitList(delegate*<void>* begin, delegate*<void>* end)
	{
		// Pre-decrementing moves end from one past the last entry onto the last entry before it is
		// read; with an empty list end equals begin and the loop body never runs.
		while (--end >= begin)
		{
			delegate*<void> function = (delegate*<void>)DecodePointer((void*)*end);
			// A decoded null entry is skipped rather than called.
			if (function != null)
			{
				function();
			}
		}
		// The block is freed even when empty; callers null their begin and end fields afterwards
		// so it is not freed again.
		Marshal.FreeHGlobal((IntPtr)begin);
	}

	// exit handlers: the domain's start-up state goes back to its first values
	internal static void ResetDomainFlags()
	{
		ResetExitHookFlag();
		ResetExitHandledFlag();
		ResetNativeInitialized();
	}

	internal static void ResetDomainProgress()
	{
		ResetStartupProgressA();
		ResetStartupProgressB();
		ResetExitProgressA();
		ResetExitProgressB();
	}

	// the module's per-process work is its exit list
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcess()
	{
		return true;
	}

	// the native part is the engine, which starts itself
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNative()
	{
		return false;
	}

	// the per-process part of the start-up, once
	[SecurityCritical]
	internal static void InitializeDefaultDomain()
	{
		// NeedsInitialization gates the whole block, so a later call registers no further
		// handlers.
		if (NeedsInitialization())
		{
			// The exit list is set up before the handlers that run it are registered.
			_initatexit_m();
			RegisterFirstExitHandler();
			RegisterSecondExitHandler();
			// Set last, so an exception in any earlier step leaves it false and
			// UninitializeDefaultDomain then skips the exit callback.
			initializedPerProcess = true;
		}
	}

	[SecurityCritical]
	internal static unsafe void InitializeLanguageSupport(LanguageSupport* b)
	{
		// True only when the current domain is the default one.
		nativeInitialized = AppDomain.CurrentDomain.IsDefaultAppDomain();
		OnDefaultAppDomainInitFailed(b);
		_initatexit_app_domain();
		exitHookRegistered = 1;
		OnUnloadRegistrationFailed(b);
		nativeStartupComplete = true;
	}

	/// <summary>
	/// Passes a null cookie to RunExitCallbackCookie; with neither start-up flag set, it does
	/// nothing.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void UninitializeDefaultDomain()
	{
		if (initializedPerProcess || initializedNative)
		{
			RunExitCallbackCookie(null);
		}
	}

	/// <summary>
	/// GCHandle.Alloc with no type makes a normal handle, which keeps the object alive until the
	/// handle is freed; only the handle's pointer form is kept, in managedValueHandle.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void StoreManagedValue(object value)
	{
		managedValueHandle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(value));
	}

	[SecurityCritical]
	internal static unsafe object LoadManagedValue()
	{
		// Null both before any StoreManagedValue and after FreeManagedValue.
		if (managedValueHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(managedValueHandle)).Target;
	}

	/// <summary>
	/// Must follow StoreManagedValue, since GCHandle.FromIntPtr on a zero pointer throws
	/// InvalidOperationException. Freeing lets the object be collected, and nulling the field makes
	/// LoadManagedValue return null afterwards.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void FreeManagedValue()
	{
		GCHandle.FromIntPtr(new IntPtr(managedValueHandle)).Free();
		managedValueHandle = null;
	}
}
}
