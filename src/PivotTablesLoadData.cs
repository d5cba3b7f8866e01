/*
 * Holds four pivot-table load counters and a list of error-code strings, copied out of a native
 * struct by fromUnmanaged.
 */
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Collections.Generic;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{public class PivotTablesLoadData
{
    public uint SuccessfullyLoaded;

    public uint WithAutoformat;

    public uint WithCustomStyle;

    public uint WithConditionalFormats;

    /// <summary>
    /// Stays null after the constructor, and only fromUnmanaged creates it.
    /// </summary>
    public System.Collections.Generic.List<string> ErrorCodes;

	public PivotTablesLoadData()
	{
		SuccessfullyLoaded = 0;
		WithAutoformat = 0;
		WithCustomStyle = 0;
		WithConditionalFormats = 0;
	}

	unsafe internal void fromUnmanaged(quarefen.excel.PivotTablesLoadData* unmanaged)
	{
		SuccessfullyLoaded = unmanaged->SuccessfullyLoaded;
		WithAutoformat = unmanaged->WithAutoformat;
		WithCustomStyle = unmanaged->WithCustomStyle;
		WithConditionalFormats = unmanaged->WithConditionalFormats;
		// A fresh list is made on each call, so an ErrorCodeCount of 0 gives an empty list rather
		// than null, and each entry becomes a new managed string.
		ErrorCodes = new List<string>();
		for (ulong i = 0; i < unmanaged->ErrorCodeCount; i++)
		{
			ErrorCodes.Add(new string(unmanaged->ErrorCodes[i]));
		}
		System.GC.KeepAlive(this);
	}
}}
