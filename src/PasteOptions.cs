/*
 * Gathers the choices for one paste: the target document component, what to paste and in which
 * format, an operation type, which clipboard copy to accept, and skip-blanks and transpose
 * switches. The constructor fills every field, so only the component must be supplied.
 */
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
	public class PasteOptions
	{
		private EDocComponent _component;

		private EPasteType _pasteType;

		private EPasteFormat _pasteFormat;

		private EPasteOperationType _operationType;

		private ClipboardCopyType _clipboardType;

		private bool _skipBlanks;

		private bool _transpose;

		public EDocComponent component
		{
			get
			{
				return _component;
			}
			set
			{
				_component = value;
			}
		}

		public EPasteType pasteType
		{
			get
			{
				return _pasteType;
			}
			set
			{
				_pasteType = value;
			}
		}

		public EPasteFormat pasteFormat
		{
			get
			{
				return _pasteFormat;
			}
			set
			{
				_pasteFormat = value;
			}
		}

		public EPasteOperationType operationType
		{
			get
			{
				return _operationType;
			}
			set
			{
				_operationType = value;
			}
		}

		public ClipboardCopyType clipboardType
		{
			get
			{
				return _clipboardType;
			}
			set
			{
				_clipboardType = value;
			}
		}

		public bool skipBlanks
		{
			// Like transpose below, this bool crosses the unmanaged boundary as one byte each way.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _skipBlanks;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_skipBlanks = value;
			}
		}

		public bool transpose
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _transpose;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_transpose = value;
			}
		}

		public PasteOptions(EDocComponent component)
		{
			// After the component come the defaults: a plain copy, no operation, both switches
			// off, the default format and any clipboard copy. Change them through the properties
			// after construction.
			_component = component;
			_pasteType = EPasteType.ptCopy;
			_operationType = EPasteOperationType.poNone;
			_skipBlanks = false;
			_transpose = false;
			_pasteFormat = EPasteFormat.pfDefault;
			_clipboardType = ClipboardCopyType.any;
		}
	}
}
