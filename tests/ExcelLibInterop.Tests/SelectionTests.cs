/*
 * Tests the selection model and its helpers. It checks that CellAddress equality goes by row and
 * column, and that TableSelectionSingle copies addresses and uses -1 for null. It checks that
 * TableSelection forwards First, Last and Active to its last entry, and checks its A1 text. It
 * also checks that ExcelRange releases its native range once, and how ExcelLib.GetCFruleIndex
 * extracts a rule index from a 64-bit id.
 */
using System.Collections.Generic;
using ExcelLibInterop;
using Xunit;

public class SelectionTests
{
    /// <summary>
    /// Builds a rectangle whose active cell is its top-left corner.
    /// </summary>
    private static TableSelectionSingle Single(int firstRow, int firstCol, int lastRow, int lastCol)
    {
        return new TableSelectionSingle { First = new CellAddress(firstRow, firstCol), Last = new CellAddress(lastRow, lastCol), Active = new CellAddress(firstRow, firstCol) };
    }

    [Fact]
    public void CellAddressesAreEqualByRowAndColumn()
    {
        CellAddress cell = new CellAddress(2, 3);

        Assert.True(cell.IsEqual(cell));
        Assert.True(cell.IsEqual(new CellAddress(cell)));
        Assert.False(cell.IsEqual(new CellAddress(2, 4)));
        Assert.False(cell.IsEqual(new CellAddress(3, 3)));
    }

    [Fact]
    public void SingleSelectionCopiesItsCellsAndNullSetsMinusOne()
    {
        CellAddress cell = new CellAddress(4, 5);
        TableSelectionSingle selection = new TableSelectionSingle { First = cell };
        // Changing the original after assignment must leave the selection at row 4, so the setter
        // is expected to copy the address.
        cell.Row = 9;
        Assert.Equal(4, selection.First.Row);

        selection.First = null;
        selection.Last = null;
        selection.Active = null;
        Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 },
            new[] { selection.First.Row, selection.First.Col, selection.Last.Row, selection.Last.Col, selection.Active.Row, selection.Active.Col });
    }

    [Fact]
    public void TableSelectionActsOnItsLastSelection()
    {
        TableSelectionSingle earlier = Single(0, 0, 1, 1);
        TableSelectionSingle current = Single(5, 5, 6, 6);
        // Only the last entry, current, should see the writes below, while earlier keeps its
        // cells.
        TableSelection selection = new TableSelection { Selections = new List<TableSelectionSingle> { earlier, current } };

        Assert.Equal(5, selection.First.Row);
        selection.First = new CellAddress(7, 8);
        selection.Last = null;
        selection.Active = new CellAddress(7, 9);
        Assert.True(current.First.IsEqual(new CellAddress(7, 8)));
        Assert.Equal(-1, current.Last.Row);
        Assert.Equal(9, current.Active.Col);
        Assert.True(earlier.First.IsEqual(new CellAddress(0, 0)));
        Assert.True(earlier.Last.IsEqual(new CellAddress(1, 1)));
    }

    [Fact]
    public void TableSelectionTextIsTheEnginesA1Text()
    {
        TableSelection selection = new TableSelection { Selections = new List<TableSelectionSingle> { Single(1, 1, 3, 3), Single(0, 2, 0, 2) } };

        // Rows and columns are zero-based. (1,1)-(3,3) becomes B2:D4, the one-cell (0,2)-(0,2)
        // becomes C1 with no colon, and ranges are joined by commas.
        Assert.Equal("B2:D4,C1", selection.ToString());
    }

    [Fact]
    public void ExcelRangeReleasesItsNativeRangeOnce()
    {
        TableSelection selection = new TableSelection { Selections = new List<TableSelectionSingle> { Single(0, 0, 0, 0) } };
        ExcelRange range = new ExcelRange(selection);
        // Is() reports whether the native range is still held.
        Assert.True(range.Is());

        range.Dispose();
        Assert.False(range.Is());
        // A second Dispose must be harmless and leave Is() false.
        range.Dispose();
        Assert.False(range.Is());
    }

    [Fact]
    public void ConditionalFormatRuleIndexIsBits32To52OfTheId()
    {
        // The low 32 bits are ignored, leaving 5.
        Assert.Equal(5, ExcelLib.GetCFruleIndex((5UL << 32) | 0xFFFFFFFFUL));
        // All 21 bits of the field set gives 2^21 - 1 = 2097151, the largest index.
        Assert.Equal(2097151, ExcelLib.GetCFruleIndex(0x1FFFFFUL << 32));
        // Bit 53 lies above the field and is dropped, leaving 7.
        Assert.Equal(7, ExcelLib.GetCFruleIndex((1UL << 53) | (7UL << 32)));
    }
}
