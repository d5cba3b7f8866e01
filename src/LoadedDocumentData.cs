/*
 * Holds pivot-table load statistics for a loaded document, filled from a native pointer by
 * fromUnmanaged.
 */
using System;
using System.Security;
using System.Runtime.ConstrainedExecution;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{public class LoadedDocumentData
{
    private PivotTablesLoadData _PivotData;
	
	public PivotTablesLoadData PivotData
	{
		get {
			return _PivotData;
		}
		set {
			_PivotData = value;
		}
	}
	
	unsafe internal void fromUnmanaged(quarefen.excel.LoadedDocumentData* unmanaged)
	{
		// Replaces any earlier PivotData, and the same pointer is then read as the native
		// pivot-table load struct.
		_PivotData = new PivotTablesLoadData();
		_PivotData.fromUnmanaged((quarefen.excel.PivotTablesLoadData*)unmanaged);
    	GC.KeepAlive(this);
    }
}}
