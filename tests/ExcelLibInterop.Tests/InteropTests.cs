/*
 * Tests the managed wrappers around native layouts. It copies a pivot-table load record and an
 * error-info byte into managed objects and back. It also stores a resource provider in a native
 * slot through Module1's allocate, set, get and release calls.
 */
using System;
using System.Runtime.InteropServices;
using CrtImplementationDetails;
using ExcelLibInterop;
using NativeLayouts;
using Xunit;

public unsafe class InteropTests
{
    [Fact]
    public void LoadedDocumentDataReadsThePivotLoadRecord()
    {
        IntPtr first = Marshal.StringToHGlobalAnsi("PT_CALC");
        IntPtr second = Marshal.StringToHGlobalAnsi("PT_SOURCE");
        // A two-entry array of ANSI string pointers on the stack, matching the ErrorCodes and
        // ErrorCodeCount pair of the native record.
        IntPtr* codes = stackalloc IntPtr[] { first, second };
        quarefen.excel.PivotTablesLoadData record = new quarefen.excel.PivotTablesLoadData
        {
            SuccessfullyLoaded = 4,
            WithAutoformat = 3,
            WithCustomStyle = 2,
            WithConditionalFormats = 1,
            ErrorCodes = (sbyte**)codes,
            ErrorCodeCount = 2,
        };
        LoadedDocumentData data = new LoadedDocumentData();

        data.fromUnmanaged((quarefen.excel.LoadedDocumentData*)&record);
        // The strings are freed before PivotData is read, so the later assertion passes only if
        // fromUnmanaged copied them into managed strings.
        Marshal.FreeHGlobal(first);
        Marshal.FreeHGlobal(second);

        PivotTablesLoadData pivots = data.PivotData;
        Assert.Equal(new uint[] { 4, 3, 2, 1 }, new[] { pivots.SuccessfullyLoaded, pivots.WithAutoformat, pivots.WithCustomStyle, pivots.WithConditionalFormats });
        Assert.Equal(new[] { "PT_CALC", "PT_SOURCE" }, pivots.ErrorCodes);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ErrorInfoComesBackTheSame(byte invalidFormula)
    {
        byte native = invalidFormula;
        // Starts at 7, which is neither 0 nor 1, so the final assertion shows that toUnmanaged
        // really wrote the flag.
        byte roundTrip = 7;
        ErrorInfo info = new ErrorInfo();

        // fromUnmanaged reads the native record at this byte's address, where 1 should give true
        // and 0 false.
        info.fromUnmanaged((quarefen.excel.ErrorInfo*)&native);
        Assert.Equal(invalidFormula == 1, info.InvalidFormula);
        info.toUnmanaged((quarefen.excel.ErrorInfo*)&roundTrip);

        Assert.Equal(invalidFormula, roundTrip);
    }

    private class Resources : ResourceProviderBase
    {
        /// <summary>
        /// Returns the key unchanged, because only the object's identity is checked below.
        /// </summary>
        public override string LoadString(string key)
        {
            return key;
        }
    }

    [Fact]
    public void ResourceProviderSlotKeepsTheViewersObject()
    {
        ResourceProviderSlot slot;
        Resources resources = new Resources();

        Module1.AllocateResourceProviderHandle(&slot);
        Module1.SetResourceProvider(&slot, resources);
        Assert.Same(resources, Module1.GetResourceProvider(&slot));
        Module1.ReleaseResourceProvider(&slot);
        // Release is expected to clear the slot to zero.
        Assert.Equal(0L, *(long*)&slot);
    }
}
