using System.Collections.Generic;
using ExcelLibInterop;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Cf()
    {
        Assert.Equal(5, ExcelLib.GetCFruleIndex(5UL << 32));
    }

    [Fact]
    public void A1()
    {
        var sel = new TableSelection { Selections = new List<TableSelectionSingle> { new TableSelectionSingle() } };
        sel.First = new CellAddress(1, 2);
        sel.Last = new CellAddress(3, 4);
        Assert.Equal("C2:E4", sel.ToString());
    }
}
