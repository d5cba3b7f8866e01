/*
 * Holds the settings for creating a pivot table: the kind of source, the source and destination
 * range strings, and a data-model flag. Each sits behind a plain get/set property with no checks.
 */
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
	public class CreatePivotTableParams
	{
		private PivotSourceType _sourceType;

		private string _sourceRange;

		private string _destinationRange;

		private bool _addToDataModel;

		public PivotSourceType SourceType
		{
			get
			{
				return _sourceType;
			}
			set
			{
				_sourceType = value;
			}
		}

		public string SourceRange
		{
			get
			{
				return _sourceRange;
			}
			set
			{
				_sourceRange = value;
			}
		}

		public string DestinationRange
		{
			get
			{
				return _destinationRange;
			}
			set
			{
				_destinationRange = value;
			}
		}

		public bool AddToDataModel
		{
			// This bool is marshalled as a single byte in both directions.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _addToDataModel;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_addToDataModel = value;
			}
		}
	}
}
