/*
 * Connects managed code to a native library. It declares the native entry points, sizes and hands
 * out native arrays, converts colours, and keeps managed objects reachable from native structs
 * through GCHandle slots. It also does the load and exit bookkeeping for the module. A slot keeps
 * a GCHandle in its first 8 bytes: the Allocate*Handle methods create an empty handle, Set*
 * retargets it, Get* casts its target, Assign* clones it for a copy, and Release* frees it and
 * zeroes the slot. Each typed allocator checks a count limit, multiplies by the element size and
 * sends the byte total to one of two native allocators. LoadNativeModule counts the domain in
 * domainCount and, on failure, undoes that through HandleUnloadFailure, while OnProcessExit
 * decrements the same counter once at exit.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Windows.Media;
using quarefen.excel;
using NativeLayouts;

namespace CrtImplementationDetails {

internal static partial class Module1
{
	/// <summary>
	/// End cursor of the per-domain exit list. _initatexit_app_domain sets it to the begin pointer,
	/// so a freshly set up list holds no entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Switched to 1 by OnProcessExit through Interlocked.Exchange. While it is nonzero, later exit
	/// notifications skip the shutdown body, so that body runs at most once until
	/// ResetExitHandledFlag clears the flag.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitHandled;

	/// <summary>
	/// OnProcessExit does nothing while this is 0, so the shutdown path only runs after something
	/// sets it to a nonzero value. ResetExitHookFlag puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int exitHookRegistered;

	/// <summary>
	/// Start of the per-domain exit list. It is stored as the value returned by EncodePointer, so
	/// it must go through DecodePointer before it can be dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Startup and exit progress markers. Each has its own Reset* method that returns it to
	/// Progress.NotStarted, so they can be cleared independently.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress startupProgressA;

	[FixedAddressValueType]
	internal static Progress startupProgressB;

	[FixedAddressValueType]
	internal static Progress exitProgressA;

	/// <summary>
	/// Capacity of the per-domain exit list in entries, not bytes. The 256-byte block from
	/// _initatexit_app_domain holds 32 eight-byte function pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Cleared by ResetNativeInitialized. No method in this class sets it to true.
	/// </summary>
	[FixedAddressValueType]
	internal static bool nativeInitialized;

	[FixedAddressValueType]
	internal static Progress exitProgressB;

	/// <summary>
	/// Raw GCHandle value for the shared lock object. Null means no lock object exists, and
	/// GetManagedValue checks for that before converting the value.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* managedValueHandle;

	/// <summary>
	/// Number of outstanding EnsureManagedValue calls. IncrementInitRef resets it to 0 when it
	/// creates a new lock object, and DecrementInitRef frees the object when the count returns to
	/// 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int initRefCount;

	/// <summary>
	/// DecodePointer reverses EncodePointer for the same process. Any pointer stored encoded, such
	/// as the exit list heads, must pass through it before use.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Native library entry points. Each uses the cdecl convention and records the last Win32
	/// error. Pointer arguments and results refer to native memory that the managed side does not
	/// track.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe WString* ConcatWString(WString* p0, WString* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Declared with no DllImport, so it is not bound by library name like its neighbours. The
	/// second argument is the block size in bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseNarrowBuffer(sbyte* p0);

	/// <summary>
	/// Plain allocation routine used by every typed allocator below for requests of 1 to 4095
	/// bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeSized(void* p0, ulong p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe WString* CopyWString(WString* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseWString(WString* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe IObjectFactory* CreateObjectFactory();

	/// <summary>
	/// These Win32-named clipboard and global-memory functions are routed through the native
	/// library by their DllImport, not loaded from the system DLLs by name.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint RegisterClipboardFormatW(char* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GlobalUnlock(void* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GlobalLock(void* p0);

	/// <summary>
	/// C file calls. fwrite returns the number of whole items written, which is below p2 if writing
	/// stops early.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe _iobuf* _wfopen(char* p0, char* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GlobalFree(void* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe ulong GlobalSize(void* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fclose(_iobuf* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _wsplitpath(char* p0, char* p1, char* p2, char* p3, char* p4);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* WStringToChars(WString* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsWStringEmpty(WString* p0);

	/// <summary>
	/// C round rounds halves away from zero, so 2.5 gives 3 and -2.5 gives -3. Math.Round's default
	/// banker's rounding gives 2 and -2.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern double round(double p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateBlock(ulong p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe WString* AppendNarrowChars(WString* p0, char* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe WString* ConcatWStrings(WString* p0, WString* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseNarrowString(sbyte* p0);

	/// <summary>
	/// With U1 return marshaling only one byte is read, so the native side has to return a one-byte
	/// bool rather than a four-byte BOOL.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool TryGetOsTraits(hj* p0, OperatingSystemTraits* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe eg* CopyStreamState(eg* p0, hi* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool IsRuntimeReady();

	/// <summary>
	/// Each Try* and Is* import returns a one-byte bool for the same reason.
	/// </summary>
	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe bool IsEmptyContainer(ag* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe bool TryReadTextImport(ag* p0, TextImportOptions* p1);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool TryReadTextRange(ag* p0, int p1, int p2, TextImportOptions* p3);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe EFileFormats GetFileFormat(ag* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DisposeStream(gq* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void SetClipboardFormatData(EClipboardFormat p0, gr* p1);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBlock(void* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void** __current_exception_context();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[DllImport("ExcelLib", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();

	/// <summary>
	/// Has no body, so disposing through it changes no state. Several similarly named disposers
	/// below are empty in the same way.
	/// </summary>
	internal static unsafe void DisposeAuAllocator(au* b) {
	}

	internal static unsafe void DisposeBxtyAllocator(ax._Bxty* b) {
	}

	/// <summary>
	/// Reports long.MaxValue as the largest size. AllocateWithCapacity does not consult it.
	/// </summary>
	internal static unsafe ulong GetMaxAllocationSize(ae* b) {
		return 9223372036854775807uL;
	}

	internal static unsafe sbyte* AllocateWithCapacity(aq* _Al, ulong* _Capacity) {
		*_Capacity = *_Capacity + 1;
		ulong num = *_Capacity;
		void* ptr;
		// Requests of 4096 bytes or more go to AllocateLargeBlock, smaller nonzero ones to @new,
		// and zero-byte ones return null. Every typed allocator below uses the same split.
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		*_Capacity = *_Capacity - 1;
		return (sbyte*)ptr;
	}

	/// <summary>
	/// Forwards to Deallocate with the block pointer unchanged.
	/// </summary>
	internal static unsafe void DeallocateCa(NativeBlock11* b) {
		Deallocate(b);
	}

	internal static unsafe void DisposeArAllocator(ar* b) {
	}

	internal static unsafe void DisposeAvBxty(av._Bxty* b) {
	}

	/// <summary>
	/// Reports long.MaxValue - 1, one less than GetMaxAllocationSize reports.
	/// </summary>
	internal static unsafe ulong GetMaxElementCount(ag* b) {
		return 9223372036854775806uL;
	}

	internal static unsafe char* AllocateCharBuffer(bc* b, ulong _Count) {
		if (_Count > 9223372036854775807uL) {
			ThrowLengthError();
		}
		// Doubling by shift is the byte size for two-byte elements.
		ulong num = _Count << 1;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (char*)ptr;
	}

	internal static unsafe void DestroyCpAllocator(cp* b) {
		aee(b);
	}

	internal static unsafe void DestroyCnAllocator(NativeBlock03* b) {
		aeh(b);
	}

	internal static unsafe void DestroyClAllocator(NativeBlock19* b) {
		aei(b);
	}

	internal static unsafe void DestroyCkAllocator(NativeBlock04* b) {
		aej(b);
	}

	internal static unsafe void DestroyCmAllocator(cm* b) {
		aek(b);
	}

	/// <summary>
	/// Returns at once when both pointers are the same, so b is not cleared by aco before ael reads
	/// from it. Otherwise b is cleared first and then filled from _Right.
	/// </summary>
	internal static unsafe ag* MoveAssignAg(ag* b, ag* _Right) {
		if (b == _Right) {
			return b;
		}
		aco(b);
		ael(b, _Right);
		return b;
	}

	internal static unsafe void DestroyPivotGroupByRange(PivotGroupByPart* _First, PivotGroupByPart* _Last, PivotGroupByPartAllocator* _Al) {
	}

	internal static unsafe void DestroyUlongRange(ulong* _First, ulong* _Last, UlongAllocator* _Al) {
	}

	internal static unsafe void DestroyIntRange(int* _First, int* _Last, IntAllocator* _Al) {
	}

	/// <summary>
	/// Four bytes per element. The limit 4611686018427387903 times 4 is just below 2^64, so the
	/// shift cannot overflow once the check has passed.
	/// </summary>
	internal static unsafe PivotGroupByPart* AllocatePivotGroupByParts(PivotGroupByPartAllocator* b, ulong _Count) {
		if (_Count > 4611686018427387903uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 2;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (PivotGroupByPart*)ptr;
	}

	internal static unsafe PivotPageFilterItem* AllocatePivotPageFilterItems(PivotPageFilterItemAllocator* b, ulong _Count) {
		if (_Count > 461168601842738790uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 40;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (PivotPageFilterItem*)ptr;
	}

	/// <summary>
	/// 104 bytes per element. The limit 177372539170284150 × 104 = 18446744073709551600, the
	/// largest multiple of 104 in range. Forty elements need 4160 bytes and so take the large-block
	/// path.
	/// </summary>
	internal static unsafe PivotDataFieldUIData* AllocatePivotDataFieldUIData(PivotDataFieldUIDataAllocator* b, ulong _Count) {
		if (_Count > 177372539170284150uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 104;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (PivotDataFieldUIData*)ptr;
	}

	internal static unsafe ulong* AllocateUlongs(UlongAllocator* b, ulong _Count) {
		if (_Count > 2305843009213693951uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 3;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (ulong*)ptr;
	}

	internal static unsafe PivotFieldUIData* AllocatePivotFieldUIData(PivotFieldUIDataAllocator* b, ulong _Count) {
		if (_Count > 209622091746699450uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 88;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (PivotFieldUIData*)ptr;
	}

	/// <summary>
	/// Same four-byte sizing and limit as AllocatePivotGroupByParts. A count of 1024 gives exactly
	/// 4096 bytes, which goes to the large path because the test is greater-or-equal.
	/// </summary>
	internal static unsafe int* AllocateInts(IntAllocator* b, ulong _Count) {
		if (_Count > 4611686018427387903uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 2;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (int*)ptr;
	}

	internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, DoubleAllocator* _Al) {
	}

	/// <summary>
	/// Eight bytes per double, with the same limit as AllocateUlongs. 512 doubles give 4096 bytes
	/// and use AllocateLargeBlock.
	/// </summary>
	internal static unsafe double* AllocateDoubles(DoubleAllocator* b, ulong _Count) {
		if (_Count > 2305843009213693951uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 3;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (double*)ptr;
	}

	/// <summary>
	/// Thirty-two bytes per element via a shift by 5. 576460752303423487 × 32 =
	/// 18446744073709551584, so the limit leaves the product in range.
	/// </summary>
	internal static unsafe ag* AllocateAgs(cb* b, ulong _Count) {
		if (_Count > 576460752303423487uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 5;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (ag*)ptr;
	}

	/// <summary>
	/// Reads 0xRRGGBB from the low 24 bits and always sets full opacity. The top byte of the input
	/// is ignored. 0x80336699 gives R=0x33, G=0x66, B=0x99, A=255.
	/// </summary>
	internal static Color ColorFromRgb(uint color) {
		Color result = default(Color);
		result.R = (byte)((color >> 16) & 0xFF);
		result.G = (byte)((color >> 8) & 0xFF);
		result.B = (byte)(color & 0xFF);
		result.A = byte.MaxValue;
		return result;
	}

	internal static unsafe void delete(void* block, void* place, d.__clr_placement_new_t tag) {
	}

	internal static unsafe void DisposeTableSelection(TableSelection* b) {
		akd((NativeBlock09*)b);
	}

	internal static unsafe void DisposeEoReference(eo.reference* b) {
	}

	/// <summary>
	/// Packs R, G and B back into 0xRRGGBB and drops alpha. R=0x33, G=0x66, B=0x99 gives 0x336699,
	/// which ColorFromRgb turns back into the same colour with A=255.
	/// </summary>
	internal static uint ColorToRgb(Color Color) {
		return (uint)(Color.B | ((Color.G | (Color.R << 8)) << 8));
	}

	/// <summary>
	/// Writes into b a new GCHandle for the object that r's handle targets. b and r can then be
	/// released separately, and freeing one leaves the other valid. The value previously in b is
	/// overwritten without being read. The other Assign*Handle methods work the same way.
	/// </summary>
	[SpecialName]
	internal static unsafe AsyncTaskCallbackSlot* AssignAsyncTaskCallbackHandle(AsyncTaskCallbackSlot* b, AsyncTaskCallbackSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. A second release or any Get* call on the zeroed slot
	/// makes GCHandle.FromIntPtr throw, because the value is 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePasswordProviderHandle(PasswordProviderSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[SpecialName]
	internal static unsafe PasswordProviderSlot* AssignPasswordProviderHandle(PasswordProviderSlot* b, PasswordProviderSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	/// <summary>
	/// Disposers of this shape forward the same pointer, sometimes reinterpreted as another block
	/// type, to a single helper and add nothing of their own.
	/// </summary>
	internal static unsafe void DisposeDt(NativeBlock12* b) {
		akc(b);
	}

	internal static unsafe void DisposeAnAllocator(an* b) {
		akk((NativeBlock21*)b);
	}

	[SpecialName]
	internal static unsafe ProgressBarSlot* AssignProgressBarHandle(ProgressBarSlot* b, ProgressBarSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	internal static unsafe void DisposeAoAllocator(NativeBlock09* b) {
		akd(b);
	}

	internal static unsafe void DisposeAzAllocator(NativeBlock21* b) {
		akk(b);
	}

	internal static unsafe void DestroySelectionRange(TableSelection.Selection* _First, TableSelection.Selection* _Last, SelectionAllocator* _Al) {
	}

	internal static unsafe void DestroyAkRange(ak* _First, ak* _Last, ew* _Al) {
	}

	internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, UintAllocator* _Al) {
	}

	internal static unsafe void DisposeEz(ez* b) {
	}

	internal static unsafe TableSelection.Selection* AllocateSelections(SelectionAllocator* b, ulong _Count) {
		if (_Count > 658812288346769700uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 28;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (TableSelection.Selection*)ptr;
	}

	/// <summary>
	/// Two bytes per element, with the same limit and shift as AllocateCharBuffer.
	/// </summary>
	internal static unsafe ak* AllocateAks(ew* b, ulong _Count) {
		if (_Count > 9223372036854775807uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 1;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (ak*)ptr;
	}

	internal static unsafe uint* AllocateUints(UintAllocator* b, ulong _Count) {
		if (_Count > 4611686018427387903uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 2;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (uint*)ptr;
	}

	/// <summary>
	/// Passes b twice, reinterpreted as two different types, so both views refer to the same
	/// memory.
	/// </summary>
	internal static unsafe void DisposeFp(fp* b) {
		amw((fz*)b, (gc*)b);
	}

	internal static unsafe void DisposeFv(NativeBlock20* b) {
		ami(b);
	}

	internal static unsafe void DisposeFo(NativeBlock16* b) {
		amj(b);
	}

	internal static unsafe void DisposeAt(at* b) {
	}

	/// <summary>
	/// Stores only the node pointer in the first 8 bytes of b. _Plist is accepted but not written.
	/// </summary>
	internal static unsafe gb* InitListNode(gb* b, fy* _Pnode, fz* _Plist) {
		*(long*)b = (long)_Pnode;
		return b;
	}

	internal static unsafe void DisposeAwBxty(aw._Bxty* b) {
	}

	/// <summary>
	/// Overwrites the first 8 bytes of b with the value anb returns for the same memory.
	/// </summary>
	internal static unsafe void InitFx(fx* b) {
		*(long*)b = (long)anb((gc*)b);
	}

	internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, ByteAllocator* _Al) {
	}

	/// <summary>
	/// 64 bytes per element. The limit 288230376151711743 × 64 = 18446744073709551552. Exactly 64
	/// elements reach 4096 bytes and take the large path.
	/// </summary>
	internal static unsafe fy* AllocateFy(gc* b, ulong _Count) {
		if (_Count > 288230376151711743uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 64;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (fy*)ptr;
	}

	/// <summary>
	/// Reports long.MaxValue - 1, the same value as GetMaxElementCount.
	/// </summary>
	internal static unsafe ulong GetMaxNodeCount(af* b) {
		return 9223372036854775806uL;
	}

	internal static unsafe void DisposeGk(gk* b) {
		aob((gj*)b);
	}

	/// <summary>
	/// Forty bytes per element, with the same limit as AllocatePivotPageFilterItems.
	/// </summary>
	internal static unsafe fu* AllocateFu(ga* b, ulong _Count) {
		if (_Count > 461168601842738790uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 40;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (fu*)ptr;
	}

	/// <summary>
	/// Same two-byte sizing as AllocateCharBuffer, through a different allocator type.
	/// </summary>
	internal static unsafe char* AllocateCharsB(bb* b, ulong _Count) {
		if (_Count > 9223372036854775807uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 1;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (char*)ptr;
	}

	internal static unsafe void delete(void* block, void* place, e.__clr_placement_new_t tag) {
	}

	internal static unsafe void DisposeRefCountBase(_Ref_count_base* b) {
	}

	/// <summary>
	/// Always returns null, whatever type is asked for.
	/// </summary>
	internal static unsafe void* GetRefCountTarget(_Ref_count_base* b, type_info* type) {
		return null;
	}

	/// <summary>
	/// Packs alpha into the top byte as 0xAARRGGBB. A=0xFF, R=0x33, G=0x66, B=0x99 gives
	/// 0xFF336699. ColorFromRgb reads this back with alpha forced to 255.
	/// </summary>
	internal static uint ColorToArgb(Color Color) {
		return (uint)(Color.B | ((Color.G | ((Color.R | (Color.A << 8)) << 8)) << 8));
	}

	internal static unsafe void DisposeViewerRedirector(ExcelLibInterop.IViewerUnmanagedRedeirector* b, ChartData* data) {
	}

	internal static unsafe void DisposeResourceProvider(IResourceProvider* b) {
	}

	internal static unsafe void DisposeEventsSubscriber(IEventsSubscriber* b) {
	}

	internal static unsafe void DisposeLogWriter(LogWriter* b) {
	}

	/// <summary>
	/// Always reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAsyncTaskCallbackReady(IAsyncTaskCallback* b) {
		return false;
	}

	internal static unsafe void DisposeProgressBar(IProgressBar* b) {
	}

	internal static unsafe void DisposeCrashlytics(ICrashlytics* b) {
	}

	internal static unsafe void DisposeClipboardConverter(IClipboardClientConverter* b) {
	}

	/// <summary>
	/// Hands a static, parameterless method to _atexit_m as a raw function pointer. That target
	/// must stay static, because an instance method cannot be passed this way.
	/// </summary>
	internal static unsafe void RegisterFirstExitHandler()
	{
		_atexit_m((delegate*<void>)(&ResetDomainFlags));
	}

	internal static unsafe void RegisterSecondExitHandler()
	{
		_atexit_m((delegate*<void>)(&ResetDomainProgress));
	}

	/// <summary>
	/// new string(char*) copies characters up to the first null char, so the native buffer must be
	/// null-terminated. A null pointer yields an empty string.
	/// </summary>
	internal static unsafe string WStringToString(WString* str)
	{
		return new string(WStringToChars(str));
	}

	internal static unsafe void DestroyGs(gs* b) {
		bat((ia*)b, (ib*)b);
	}

	internal static unsafe void DisposeGx(gx* b) {
		ayx(b);
	}

	internal static unsafe void DisposeGy(NativeBlock14* b) {
		ayy(b);
	}

	internal static unsafe void DisposeGv(gv* b) {
		ayz(b);
	}

	internal static unsafe void DisposeHe(NativeBlock07* b) {
		aza(b);
	}

	internal static unsafe void DisposeGt(NativeBlock02* b) {
		azb(b);
	}

	internal static unsafe void DisposeHg(NativeBlock08* b) {
		azc(b);
	}

	internal static unsafe void DisposeHh(hh* b) {
		azd(b);
	}

	internal static unsafe void DisposeFb(NativeBlock15* b) {
		aze(b);
	}

	internal static unsafe void DisposeHq(NativeBlock06* b) {
		azh(b);
	}

	internal static unsafe void DisposeHr(NativeBlock01* b) {
		azi(b);
	}

	/// <summary>
	/// Casts the handle's target. It returns null if the slot was allocated but never set, and
	/// throws InvalidCastException if the target has another type. The other Get* accessors follow
	/// the same rules.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.ITableViewListener GetTableViewListener(TableViewListenerSlot* b) {
		return (ExcelLibInterop.ITableViewListener)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	/// <summary>
	/// Retargets the existing handle in place. No new handle is allocated, so the slot's value is
	/// unchanged and every copy of that same value now sees t.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe TableViewListenerSlot* SetTableViewListener(TableViewListenerSlot* b, ExcelLibInterop.ITableViewListener t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot so it cannot be freed twice through this struct. After
	/// this, Get* and Set* throw until the slot is allocated again.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseTableViewListener(TableViewListenerSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	/// <summary>
	/// Creates a normal handle with a null target. It must run before Set* or Get*, because both
	/// convert the stored value back into a GCHandle.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe TableViewListenerSlot* AllocateTableViewListenerHandle(TableViewListenerSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.IClipboardClientConverter GetClipboardConverter(ClipboardConverterSlot* b) {
		return (ExcelLibInterop.IClipboardClientConverter)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ClipboardConverterSlot* SetClipboardConverter(ClipboardConverterSlot* b, ExcelLibInterop.IClipboardClientConverter t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseClipboardConverter(ClipboardConverterSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ClipboardConverterSlot* AllocateClipboardConverterHandle(ClipboardConverterSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.ICrashlytics GetCrashlytics(CrashlyticsSlot* b) {
		return (ExcelLibInterop.ICrashlytics)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe CrashlyticsSlot* SetCrashlytics(CrashlyticsSlot* b, ExcelLibInterop.ICrashlytics t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseCrashlytics(CrashlyticsSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe CrashlyticsSlot* AllocateCrashlyticsHandle(CrashlyticsSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.AsyncTaskCallback GetAsyncTaskCallback(AsyncTaskCallbackSlot* b) {
		return (ExcelLibInterop.AsyncTaskCallback)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe AsyncTaskCallbackSlot* SetAsyncTaskCallback(AsyncTaskCallbackSlot* b, ExcelLibInterop.AsyncTaskCallback t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseAsyncTaskCallback(AsyncTaskCallbackSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.AsyncProgressTracker GetProgressBar(ProgressBarSlot* b) {
		return (ExcelLibInterop.AsyncProgressTracker)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ProgressBarSlot* SetProgressBar(ProgressBarSlot* b, ExcelLibInterop.AsyncProgressTracker t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseProgressBar(ProgressBarSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.LogWriter GetLogWriter(LogWriterSlot* b) {
		return (ExcelLibInterop.LogWriter)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	/// <summary>
	/// Reads exactly like GetLogWriter and returns the same object, not a duplicate. The other
	/// *Copy getters behave the same way.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.LogWriter GetLogWriterCopy(LogWriterSlot* b) {
		return (ExcelLibInterop.LogWriter)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseLogWriter(LogWriterSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	/// <summary>
	/// Clones r's target into a fresh handle in b, as the other Assign*Handle methods do.
	/// </summary>
	[SpecialName]
	internal static unsafe LogWriterSlot* AssignLogWriterHandle(LogWriterSlot* b, LogWriterSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe LogWriterSlot* AllocateLogWriterHandle(LogWriterSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	internal static unsafe void DisposeDs(ds* b) {
		azn(b);
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.EventsSubscriber GetEventsSubscriber(EventsSubscriberSlot* b) {
		return (ExcelLibInterop.EventsSubscriber)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.EventsSubscriber GetEventsSubscriberCopy(EventsSubscriberSlot* b) {
		return (ExcelLibInterop.EventsSubscriber)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseEventsSubscriber(EventsSubscriberSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[SpecialName]
	internal static unsafe EventsSubscriberSlot* AssignEventsSubscriberHandle(EventsSubscriberSlot* b, EventsSubscriberSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe EventsSubscriberSlot* AllocateEventsSubscriberHandle(EventsSubscriberSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.ResourceProviderBase GetResourceProvider(ResourceProviderSlot* b) {
		return (ExcelLibInterop.ResourceProviderBase)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ResourceProviderSlot* SetResourceProvider(ResourceProviderSlot* b, ExcelLibInterop.ResourceProviderBase t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseResourceProvider(ResourceProviderSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ResourceProviderSlot* AllocateResourceProviderHandle(ResourceProviderSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.Viewer GetViewer(ViewerSlot* b) {
		return (ExcelLibInterop.Viewer)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ViewerSlot* SetViewer(ViewerSlot* b, ExcelLibInterop.Viewer t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseViewer(ViewerSlot* b) {
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	[SpecialName]
	internal static unsafe ViewerSlot* AssignViewerHandle(ViewerSlot* b, ViewerSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ViewerSlot* AllocateViewerHandle(ViewerSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	internal static unsafe void DisposeHw(NativeBlock10* b) {
		azq(b);
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.PasswordProviderBase GetPasswordProvider(PasswordProviderSlot* b) {
		return (ExcelLibInterop.PasswordProviderBase)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe PasswordProviderSlot* SetPasswordProvider(PasswordProviderSlot* b, ExcelLibInterop.PasswordProviderBase t) {
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe PasswordProviderSlot* AllocatePasswordProviderHandle(PasswordProviderSlot* b) {
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.IClipboardClientConverter GetClipboardConverterCopy(ClipboardConverterSlot* b) {
		return (ExcelLibInterop.IClipboardClientConverter)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.ICrashlytics GetCrashlyticsCopy(CrashlyticsSlot* b) {
		return (ExcelLibInterop.ICrashlytics)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.ResourceProviderBase GetResourceProviderCopy(ResourceProviderSlot* b) {
		return (ExcelLibInterop.ResourceProviderBase)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.Viewer GetViewerCopy(ViewerSlot* b) {
		return (ExcelLibInterop.Viewer)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ExcelLibInterop.PasswordProviderBase GetPasswordProviderCopy(PasswordProviderSlot* b) {
		return (ExcelLibInterop.PasswordProviderBase)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	/// <summary>
	/// Replaces the first 8 bytes of b with the result of bbf for the same memory.
	/// </summary>
	internal static unsafe void DisposeHv(hv* b) {
		*(long*)b = bbf((ib*)b);
	}

	internal static unsafe void DestroySortCriteriaRange(SortCriteria* _First, SortCriteria* _Last, SortCriteriaAllocator* _Al) {
	}

	internal static unsafe void DestroyDrRange(dr* _First, dr* _Last, ii* _Al) {
	}

	internal static unsafe ij* AllocateIj(ib* b, ulong _Count) {
		if (_Count > 230584300921369395uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (ij*)ptr;
	}

	/// <summary>
	/// 160 bytes per run. The limit 115292150460684697 × 160 = 18446744073709551520. Twenty-five
	/// runs already reach 4000 bytes, and twenty-six take the large path.
	/// </summary>
	internal static unsafe FontRun* AllocateFontRuns(FontRunAllocator* b, ulong _Count) {
		if (_Count > 115292150460684697uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 160;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (FontRun*)ptr;
	}

	/// <summary>
	/// 64 bytes per element via a shift by 6, with the same limit as AllocateFy.
	/// </summary>
	internal static unsafe ImageInfo* AllocateImageInfos(ImageInfoAllocator* b, ulong _Count) {
		if (_Count > 288230376151711743uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 6;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (ImageInfo*)ptr;
	}

	internal static unsafe NameUIData* AllocateNameUIData(NameUIDataAllocator* b, ulong _Count) {
		if (_Count > 177372539170284150uL) {
			ThrowLengthError();
		}
		ulong num = _Count * 104;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (NameUIData*)ptr;
	}

	internal static unsafe SortCriteria* AllocateSortCriteria(SortCriteriaAllocator* b, ulong _Count) {
		if (_Count > 2305843009213693951uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 3;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (SortCriteria*)ptr;
	}

	internal static unsafe hc* AllocateHc(hy* b, ulong _Count) {
		if (_Count > 2305843009213693951uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 3;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (hc*)ptr;
	}

	[SpecialName]
	internal static unsafe ClipboardConverterSlot* AssignClipboardConverterHandle(ClipboardConverterSlot* b, ClipboardConverterSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	[SpecialName]
	internal static unsafe CrashlyticsSlot* AssignCrashlyticsHandle(CrashlyticsSlot* b, CrashlyticsSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	[SpecialName]
	internal static unsafe ResourceProviderSlot* AssignResourceProviderHandle(ResourceProviderSlot* b, ResourceProviderSlot* r) {
		*(long*)b = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
		return b;
	}

	/// <summary>
	/// Eight bytes per element, with the same limit as AllocateUlongs.
	/// </summary>
	internal static unsafe dr* AllocateDr(ii* b, ulong _Count) {
		if (_Count > 2305843009213693951uL) {
			ThrowLengthError();
		}
		ulong num = _Count << 3;
		void* ptr;
		if (num >= 4096) {
			ptr = AllocateLargeBlock(num);
		} else {
			if (num != 0) {
				ptr = @new(num);
			} else {
				ptr = null;
			}
		}
		return (dr*)ptr;
	}

	/// <summary>
	/// Treats the first 8 bytes of b as a block pointer and deallocates it only when nonzero, so an
	/// empty buffer is skipped. The pointer is not cleared afterwards.
	/// </summary>
	internal static unsafe void FreeJgBuffer(jg* b) {
		ulong num = (ulong)(*(long*)b);
		if (num != 0) {
			Deallocate((void*)num);
		}
	}

	internal static unsafe void DisposeJl(jl* b) {
		bfp((jk*)b);
	}

	/// <summary>
	/// Never returns. It reports both the exception that broke loading and the one that arose while
	/// cleaning up, and nestedException may be null.
	/// </summary>
	internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Never returns. Callers rely on this, so code after the call is not reached.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer's list, which OnUnloadRegistrationFailed uses
	/// to hook OnProcessExit.
	/// </summary>
	internal static void RegisterUninitializerHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false while the stored native reason is 0 or 1, and true for any other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
		case 0:
		case 1:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Ignores the cookie and always returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True if the per-process part exists but has not run, or if the native part exists, has not
	/// run and its startup state is still uninitialized. A native part whose startup is already
	/// under way does not count.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (HasPerProcess() && !initializedPerProcess) || (HasNative() && !initializedNative && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeStartupComplete()
	{
		return nativeStartupComplete;
	}

	/// <summary>
	/// The reset helpers each clear one flag or marker and touch nothing else, so a full reset
	/// needs every one of them.
	/// </summary>
	internal static void ResetExitHookFlag()
	{
		exitHookRegistered = 0;
	}

	internal static void ResetExitHandledFlag()
	{
		exitHandled = 0;
	}

	internal static void ResetNativeInitialized()
	{
		nativeInitialized = false;
	}

	internal static void ResetExitProgressA()
	{
		exitProgressA = Progress.NotStarted;
	}

	internal static void ResetStartupProgressA()
	{
		startupProgressA = Progress.NotStarted;
	}

	internal static void ResetExitProgressB()
	{
		exitProgressB = Progress.NotStarted;
	}

	internal static void ResetStartupProgressB()
	{
		startupProgressB = Progress.NotStarted;
	}

	/// <summary>
	/// The error text is stored before InitializeDefaultDomain runs, so if that call throws,
	/// GetNativeModuleError reports this step.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void OnDefaultAppDomainInitFailed(LanguageSupport* b)
	{
		SetNativeModuleError((ModuleErrorSlot*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Stores the error text first, then registers OnProcessExit with the module uninitializer. A
	/// throw during registration therefore leaves this message in the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void OnUnloadRegistrationFailed(LanguageSupport* b)
	{
		SetNativeModuleError((ModuleErrorSlot*)b, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializerHandler(new EventHandler(OnProcessExit));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears the per-process flag. Only if native startup was done from
	/// the static constructor does it also call _cexit and return the startup state to
	/// uninitialized. initializedNative is cleared in every case, and the cookie is ignored.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int RunExitCallbackCookie(void* cookie)
	{
		_exit_callback();
		initializedPerProcess = false;
		if (initializedNativeFromCctor)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			initializedNativeFromCctor = false;
		}
		initializedNative = false;
		return 0;
	}

	/// <summary>
	/// Process-exit handler. It runs the app exit callback and, when this was the last counted
	/// domain, uninitializes the default domain. With two loaded domains, domainCount goes 2 to 1
	/// on the first exit with no uninitialize, then 1 to 0 on the second, which triggers it.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnProcessExit(object sender, EventArgs e)
	{
		// The hook flag must be set, and the atomic exchange lets only the first caller through
		// even if exit is signalled more than once.
		if (exitHookRegistered != 0 && Interlocked.Exchange(ref exitHandled, 1) == 0)
		{
			// The decrement result is taken before the callback runs, so the decision to
			// uninitialize is not affected by what the callback does.
			bool flag = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallback();
			if (flag)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the domainCount increment from LoadNativeModule after a failed load and runs the same
	/// exit steps as OnProcessExit. If that cleanup throws, it raises an exception carrying both
	/// the original failure and the new one.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void HandleUnloadFailure(LanguageSupport* b, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallback();
			if (flag)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Gives the slot at the start of b an empty GCHandle so that SetNativeModuleError can later
	/// put a message in it. This must run before LoadNativeModule.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* CreateNativeModuleHandle(LanguageSupport* b)
	{
		AllocateNativeModuleError((ModuleErrorSlot*)b);
		return b;
	}

	/// <summary>
	/// Frees the error-message handle and zeroes the slot. GetNativeModuleError must not be called
	/// afterwards.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void DisposeNativeModuleHandle(LanguageSupport* b)
	{
		FreeNativeModuleError((ModuleErrorSlot*)b);
	}

	/// <summary>
	/// Loads the module and counts this domain. On any failure it undoes the count, if it was
	/// taken, and throws ModuleLoadException with whatever error text was stored last.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadNativeModule(LanguageSupport* b)
	{
		bool flag = false;
		// Prepares the constrained regions so that the finally block below does not fail partway
		// through.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// A default message is stored before any work, so a failure before a more specific
			// message is set still reports something.
			SetNativeModuleError((ModuleErrorSlot*)b, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in a finally block of a constrained region, so it and the flag
			// assignment happen together even if the thread is aborted at that point.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				flag = true;
			}
			InitializeLanguageSupport(b);
		}
		catch (Exception innerException)
		{
			// Only undoes the count if the increment actually happened. Otherwise domainCount
			// would be decremented without a matching increment.
			if (flag)
			{
				HandleUnloadFailure(b, innerException);
			}
			// Reads the message after cleanup, so it reflects the last step that stored one before
			// the failure.
			ThrowModuleLoadExceptionWithInner(GetNativeModuleError((ModuleErrorSlot*)b), innerException);
		}
		catch
		{
			if (flag)
			{
				HandleUnloadFailure(b, null);
			}
			ThrowModuleLoadExceptionWithInner(GetNativeModuleError((ModuleErrorSlot*)b), null);
		}
	}

	/// <summary>
	/// Returns the stored message, or null if the handle was allocated but never set.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GetNativeModuleError(ModuleErrorSlot* b)
	{
		return (string)GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Target;
	}

	/// <summary>
	/// Replaces the message in place, so later steps can overwrite earlier ones and only the latest
	/// text is reported.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ModuleErrorSlot* SetNativeModuleError(ModuleErrorSlot* b, string t)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)b));
		handle.Target = t;
		return b;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeNativeModuleError(ModuleErrorSlot* b)
	{
		GCHandle.FromIntPtr(new IntPtr(*(long*)b)).Free();
		*(long*)b = 0;
	}

	/// <summary>
	/// Allocates the handle with no target. It must run before Set or Get, which both convert the
	/// stored value back into a GCHandle.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ModuleErrorSlot* AllocateNativeModuleError(ModuleErrorSlot* b)
	{
		*(long*)b = (nint)GCHandle.Alloc(null);
		return b;
	}

	/// <summary>
	/// Returns the GCHandle struct itself, boxed as a ValueType, not its target. It returns null
	/// when no handle value is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetManagedValue()
	{
		if (managedValueHandle != null)
		{
			return (ValueType)GCHandle.FromIntPtr(new IntPtr(managedValueHandle));
		}
		return null;
	}

	/// <summary>
	/// Clears the stored handle value and passes the new object to StoreManagedValue.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetManagedValue(object value)
	{
		managedValueHandle = null;
		StoreManagedValue(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasManagedValue()
	{
		return LoadManagedValue() != null;
	}

	/// <summary>
	/// On first use, or after the lock object has been freed, creates a new lock object and
	/// restarts the count at 0 before incrementing. Two calls leave the count at 2.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void IncrementInitRef()
	{
		if (!HasManagedValue())
		{
			SetManagedValue(new object());
			initRefCount = 0;
		}
		initRefCount++;
	}

	/// <summary>
	/// A matching DecrementInitRef is needed for each IncrementInitRef. When the count returns to
	/// 0, as in 2 calls followed by 2 decrements, the lock object is freed.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void DecrementInitRef()
	{
		initRefCount--;
		if (initRefCount == 0)
		{
			FreeManagedValue();
		}
	}

	/// <summary>
	/// Locks on the shared object. This needs an earlier EnsureManagedValue, and every enter needs
	/// a matching ExitManagedLock on the same thread.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterManagedLock()
	{
		Monitor.Enter(LoadManagedValue());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitManagedLock()
	{
		Monitor.Exit(LoadManagedValue());
	}

	/// <summary>
	/// Returns false and takes no lock when the lock object does not exist, so the caller must call
	/// the exit method only after a true result.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterManagedLock()
	{
		bool result = false;
		if (HasManagedValue())
		{
			EnterManagedLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitManagedLock()
	{
		bool result = false;
		if (HasManagedValue())
		{
			ExitManagedLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference and reports whether the lock object now exists. Each call adds one
	/// reference, even one that returns false.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureManagedValue()
	{
		IncrementInitRef();
		return HasManagedValue();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseInitRef()
	{
		DecrementInitRef();
	}

	/// <summary>
	/// Allocates a 256-byte unmanaged block for 32 eight-byte function pointers and stores it
	/// encoded, with end equal to begin so the list starts empty. Returns 1 on success and 0 when
	/// the lock object is missing.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (EnsureManagedValue())
		{
			// The stored pointer is encoded, so code walking the list must decode it first.
			__onexitbegin_m = (delegate*<void>*)EncodePointer((void*)Marshal.AllocHGlobal(256));
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the per-domain exit list the same way, but returns 1 whether or not the allocation
	/// ran.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureManagedValue())
		{
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer((void*)Marshal.AllocHGlobal(256));
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Uses the module that defines ThisModule, so handles are resolved against this assembly's
	/// metadata.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, keeping only its low 32 bits. It
	/// resolves that token in this module and returns the method's callable function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)(void*)functionPointer;
	}
}
}
