/*
 * Each wrapper holds one pointer to an engine object. Its finalizer calls Dispose(false), and its
 * release method hands the pointer to the matching Module1 release import and then nulls it, so a
 * repeated call does nothing. ExcelRange builds its native object from a selection converted on
 * the stack. ExcelLib.SelectedDrawingImage copies the engine's rendered pixels into a BitmapSource
 * and then frees the native buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NativeLayouts;
using CrtImplementationDetails;

namespace ExcelLibInterop
{
	// The wrappers' native objects: made and released by the engine, each released once.
	public partial class ExcelRange
	{
		public unsafe ExcelRange(TableSelection selection)
		{
			int count = selection.Selections.Count;
			// stackalloc reserves count times 28 bytes and frees them when the constructor
			// returns, so these pointers are valid only during the CreateExcelRange call; an empty
			// list gives First, Last and End all equal.
			quarefen.excel.TableSelection.Selection* items = stackalloc quarefen.excel.TableSelection.Selection[count];
			for (int i = 0; i < count; i++)
			{
				selection.Selections[i].toUnmanaged(items + i);
			}
			quarefen.excel.TableSelection unmanaged;
			unmanaged.First = items;
			unmanaged.Last = items + count;
			unmanaged.End = items + count;
			m_pUnmanaged = Module1.CreateExcelRange(&unmanaged);
			// Keeps selection reachable until the native call has finished.
			GC.KeepAlive(selection);
		}

		public override unsafe string ToString()
		{
			WString* text = Module1.ExcelRangeToWString(m_pUnmanaged);
			string result = Module1.WStringToString(text);
			// The native string is released only after the conversion has returned the managed
			// string.
			Module1.ReleaseWString(text);
			GC.KeepAlive(this);
			return result;
		}

		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			// The null check and the nulling below make a second release a no-op.
			if (m_pUnmanaged != null)
			{
				Module1.ReleaseExcelRange(m_pUnmanaged);
				m_pUnmanaged = null;
			}
		}

		~ExcelRange()
		{
			Dispose(false);
		}
	}

	public partial class Selection
	{
		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			if (m_pUnmanagedImpl != null)
			{
				Module1.ReleaseSelection(m_pUnmanagedImpl);
				m_pUnmanagedImpl = null;
			}
		}

		~Selection()
		{
			Dispose(false);
		}
	}

	public partial class NBStringAsyncResult
	{
		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			if (m_pUnmanaged != null)
			{
				Module1.ReleaseStringAsyncResult(m_pUnmanaged);
				m_pUnmanaged = null;
			}
		}

		~NBStringAsyncResult()
		{
			Dispose(false);
		}
	}

	public partial class NBBoolAsyncResult
	{
		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			if (m_pUnmanaged != null)
			{
				Module1.ReleaseBoolAsyncResult(m_pUnmanaged);
				m_pUnmanaged = null;
			}
		}

		~NBBoolAsyncResult()
		{
			Dispose(false);
		}
	}

	public partial class NBIntAsyncResult
	{
		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			if (m_pUnmanaged != null)
			{
				Module1.ReleaseIntAsyncResult(m_pUnmanaged);
				m_pUnmanaged = null;
			}
		}

		~NBIntAsyncResult()
		{
			Dispose(false);
		}
	}

	public partial class FormulaChecker
	{
		private void ReleaseManagedState()
		{
			ReleaseNativeState();
		}

		private unsafe void ReleaseNativeState()
		{
			if (m_pUnmanagedImpl != null)
			{
				Module1.ReleaseFormulaChecker(m_pUnmanagedImpl);
				m_pUnmanagedImpl = null;
			}
		}

		~FormulaChecker()
		{
			Dispose(false);
		}
	}

	public partial class BaseView
	{
		private void ReleaseManagedState()
		{
			// The managed cache is dropped before the native view is released.
			bitmapCache = null;
			ReleaseNativeState();
		}

		private unsafe void ReleaseNativeState()
		{
			if (m_pUnmanagedImpl != null)
			{
				Module1.ReleaseBaseView(m_pUnmanagedImpl);
				m_pUnmanagedImpl = null;
			}
		}

		~BaseView()
		{
			Dispose(false);
		}
	}

	public partial class JsonExecutor
	{
		private void Destroy()
		{
			FinalizeNative();
		}

		private unsafe void FinalizeNative()
		{
			if (_inst != null)
			{
				Module1.ReleaseJsonExecutor(_inst);
				_inst = null;
			}
		}

		~JsonExecutor()
		{
			Dispose(false);
		}
	}

	public partial class TablePosition
	{
		unsafe internal void WriteToUnmanaged(quarefen.excel.TablePosition* unmanaged)
		{
			unmanaged->StartRow = start.Cell.Row;
			unmanaged->StartCol = start.Cell.Col;
			unmanaged->EndRow = end.Cell.Row;
			unmanaged->EndCol = end.Cell.Col;
			unmanaged->Behavior = _behavior;
		}
	}

	public partial class ExcelLib
	{
		// the engine renders the selected drawing as 32-bit BGRA pixels, null when none is selected
		public static unsafe BitmapSource SelectedDrawingImage([In] int dpiX, [In] int dpiY, [In, MarshalAs(UnmanagedType.U1)] bool forClipboard)
		{
			int width = 0;
			int height = 0;
			byte* pixels = Module1.RenderSelectedDrawing(dpiX, dpiY, forClipboard, &width, &height);
			if (pixels == null)
			{
				return null;
			}
			// Bgra32 uses 4 bytes per pixel, so a 100 by 50 image has a 400-byte stride and a
			// 20000-byte buffer.
			int stride = width * 4;
			BitmapSource result = BitmapSource.Create(width, height, dpiX, dpiY, PixelFormats.Bgra32, null, (IntPtr)pixels, stride * height, stride);
			// BitmapSource.Create copied the pixels into its own buffer, so the native one can be
			// freed at once.
			Module1.ReleaseNarrowBuffer((sbyte*)pixels);
			return result;
		}
	}
}
