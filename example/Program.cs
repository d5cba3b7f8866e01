using System;
using System.Collections.Generic;
using ExcelLibInterop;

// The library as a viewer uses it: the A1 text of a selection (computed by the engine),
// the traits of a number format type, and the rule index in a conditional-format id.
internal static class Program
{
    private static void Main()
    {
        TableSelectionSingle block = new TableSelectionSingle { First = new CellAddress(1, 1), Last = new CellAddress(3, 3) };
        TableSelectionSingle cell = new TableSelectionSingle { First = new CellAddress(0, 2), Last = new CellAddress(0, 2) };
        TableSelection selection = new TableSelection { Selections = new List<TableSelectionSingle> { block, cell } };
        Console.WriteLine("Selection: " + selection);

        FormatTypeTraits traits = NumberFormat.TypeTraits(EFormatTypes.sftCurrency);
        Console.WriteLine("Currency format: precision {0}, currency symbol {1}, negative variants {2}",
            traits.supportsPrecision, traits.supportsCurrencySymbol, traits.supportsNegativeVariants);

        ulong formulaId = (12UL << 32) | 345;
        Console.WriteLine("Conditional-format id 0x{0:X}: rule {1}", formulaId, ExcelLib.GetCFruleIndex(formulaId));
    }
}
