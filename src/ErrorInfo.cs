/*
 * Holds one formula-validity flag and moves it to and from a native struct, whose first byte
 * carries it as 1 or 0.
 */
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
	public class ErrorInfo
	{
		private bool _invalidFormula;

		public bool InvalidFormula
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _invalidFormula;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_invalidFormula = value;
			}
		}

		unsafe internal quarefen.excel.ErrorInfo* toUnmanaged(quarefen.excel.ErrorInfo* b)
		{
			*(byte*)b = (_invalidFormula ? ((byte)1) : ((byte)0));
			return b;
		}

		unsafe internal void fromUnmanaged(quarefen.excel.ErrorInfo* unmanaged)
		{
			// Any nonzero byte reads back as true.
			_invalidFormula = *(byte*)unmanaged != 0;
		}
	}
}
