/*
 * Checks NumberFormat.TypeTraits against a table of six expected flags for each format type, and
 * checks value equality and cloning of the format and pivot UI data classes. Each equality test
 * builds an equal pair, changes one part and expects Equals to turn false, which shows the fields
 * Equals compares. The clone tests also change the copy to show that the original keeps its
 * values. Null-valued fields are compared both ways: a null on one side counts as different and
 * nulls on both sides as equal.
 */
using System.Collections.Generic;
using ExcelLibInterop;
using Xunit;

public class FormatTests
{
    /// <summary>
    /// Columns follow the parameter order, thousands separator through variations; the currency
    /// row, for example, expects precision, negative variants and a currency symbol and nothing
    /// else.
    /// </summary>
    [Theory]
    [InlineData(EFormatTypes.sftGeneral, false, false, false, false, false, false)]
    [InlineData(EFormatTypes.sftNumber, true, true, true, false, false, false)]
    [InlineData(EFormatTypes.sftCurrency, false, true, true, false, true, false)]
    [InlineData(EFormatTypes.sftAccounting, false, true, false, false, true, false)]
    [InlineData(EFormatTypes.sftPercentage, false, true, false, false, false, false)]
    [InlineData(EFormatTypes.sftFraction, false, false, false, false, false, true)]
    [InlineData(EFormatTypes.sftScientific, false, true, false, false, false, false)]
    [InlineData(EFormatTypes.sftText, false, false, false, false, false, false)]
    [InlineData(EFormatTypes.sftSpecial, false, false, false, true, false, true)]
    [InlineData(EFormatTypes.sftCustom, false, false, false, false, false, true)]
    [InlineData(EFormatTypes.sftDateTime, false, false, false, true, false, true)]
    public void TypeTraitsFollowTheFormatType(EFormatTypes type, bool thousands, bool precision, bool negatives, bool locales, bool currency, bool variations)
    {
        FormatTypeTraits traits = NumberFormat.TypeTraits(type);

        // Comparing the six flags as one array reports every mismatching flag in a single failure.
        Assert.Equal(new[] { thousands, precision, negatives, locales, currency, variations },
            new[] { traits.supports1000, traits.supportsPrecision, traits.supportsNegativeVariants, traits.supportsLocales, traits.supportsCurrencySymbol, traits.supportsVariations });
    }

    [Fact]
    public void AlignmentCloneAndFormatCompareByTheirParts()
    {
        Alignment alignment = new Alignment { Horizontal = EAlignHor.sahCenter, Wrap = true, Indent = 2 };
        Alignment clone = alignment.Clone();
        Assert.True(alignment.Equals(clone));
        clone.Wrap = false;
        // Changing only Wrap breaks equality, so Alignment.Equals compares Wrap.
        Assert.False(alignment.Equals(clone));

        Format format = new Format { Alignment = alignment, Protection = new Protection { Locked = true } };
        Format other = new Format { Alignment = alignment.Clone(), Protection = new Protection { Locked = true } };
        // other holds a cloned alignment and a separate Protection, so Format.Equals compares them
        // by value, not by reference.
        Assert.True(format.Equals(other));
        other.Protection.FormulaHidden = true;
        Assert.False(format.Equals(other));
    }

    private static NumberFormat Percent()
    {
        return new NumberFormat { Pattern = "0.0%", Type = EFormatTypes.sftPercentage, UIData = new NumberFormatUIData { DecimalPlaces = 1, CurrencyString = "$" } };
    }

    [Fact]
    public void NumberFormatCloneIsEqualAndHoldsItsOwnUIData()
    {
        NumberFormat format = Percent();
        NumberFormat clone = format.Clone();

        Assert.True(format.Equals(clone));
        clone.UIData.DecimalPlaces = 2;
        // The original keeps 1 decimal place, so Clone gives the copy its own UIData.
        Assert.Equal(1, format.UIData.DecimalPlaces);
        Assert.False(format.Equals(clone));
    }

    [Fact]
    public void NumberFormatsDifferByPatternTypeOrUIData()
    {
        NumberFormat format = Percent();
        NumberFormat other = Percent();
        other.Pattern = "0%";
        Assert.False(format.Equals(other));
        other = Percent();
        other.Type = EFormatTypes.sftCustom;
        Assert.False(format.Equals(other));
        other = Percent();
        // A null UIData against a set one differs in both directions, two null UIData values are
        // equal, and comparing with a string is false.
        other.UIData = null;
        Assert.False(format.Equals(other));
        Assert.False(other.Equals(format));
        format.UIData = null;
        Assert.True(format.Equals(other));
        Assert.False(format.Equals("0.0%"));
    }

    [Fact]
    public void NumberFormatUIDataComparesItsNullableFieldsAndCurrency()
    {
        NumberFormatUIData data = new NumberFormatUIData { DecimalPlaces = 2, HasThousandsSeparator = true, CurrencyString = "EUR", Locale = 1033, IsNegativeInRed = true, IsTime = false };
        NumberFormatUIData clone = data.Clone();
        Assert.True(data.Equals(clone));

        // IsTime false and IsTime null count as different.
        clone.IsTime = null;
        Assert.False(data.Equals(clone));
        clone = data.Clone();
        clone.CurrencyString = null;
        Assert.False(data.Equals(clone));
        Assert.False(clone.Equals(data));
    }

    [Fact]
    public void PivotSubtotalsAndGrandTotalsCompareByValueAndClone()
    {
        PivotSubtotalsUIData subtotals = new PivotSubtotalsUIData { Show = true, OnTop = false };
        PivotSubtotalsUIData subtotalsClone = subtotals.Clone();
        Assert.NotSame(subtotals, subtotalsClone);
        Assert.True(subtotals.Equals(subtotalsClone));
        subtotalsClone.OnTop = true;
        Assert.False(subtotals.Equals(subtotalsClone));
        Assert.False(subtotals.Equals(null));

        PivotGrandTotalsUIData totals = new PivotGrandTotalsUIData { OnRows = true, OnCols = false };
        PivotGrandTotalsUIData totalsClone = totals.Clone();
        Assert.True(totals.Equals(totalsClone));
        totalsClone.OnCols = true;
        Assert.False(totals.Equals(totalsClone));
        // Equal values in a derived class still compare unequal, so Equals requires the exact
        // type.
        Assert.False(totals.Equals(new DerivedGrandTotals { OnRows = true, OnCols = false }));
    }

    private class DerivedGrandTotals : PivotGrandTotalsUIData
    {
    }

    [Fact]
    public void PivotStyleComparesItsNameAndFlags()
    {
        PivotStyleUIData style = new PivotStyleUIData { StyleName = "PivotStyleLight16", ShowRowHeaders = true, BandedCols = true };
        PivotStyleUIData clone = style.Clone();
        Assert.True(style.Equals(clone));

        clone.BandedRows = true;
        Assert.False(style.Equals(clone));
        clone = style.Clone();
        clone.StyleName = "PivotStyleDark2";
        Assert.False(style.Equals(clone));
        // A null StyleName against a set one differs, while null on both sides is equal.
        clone.StyleName = null;
        Assert.False(style.Equals(clone));
        style.StyleName = null;
        Assert.True(style.Equals(clone));
    }

    [Fact]
    public void QuickTextToColumnsCloneCopiesFixedSizeDeeply()
    {
        QuickTextToColumnsOptions options = new QuickTextToColumnsOptions { Delimiters = ";", TextIdentifier = '"', DelimitersAsOne = true, FixedSize = new List<int> { 3, 5 } };
        QuickTextToColumnsOptions clone = options.Clone();

        Assert.Equal(new[] { 3, 5 }, clone.FixedSize);
        // FixedSize is copied into a new list, and a null FixedSize stays null in the clone.
        Assert.NotSame(options.FixedSize, clone.FixedSize);
        clone.FixedSize.Add(8);
        Assert.Equal(2, options.FixedSize.Count);
        Assert.Equal(";", clone.Delimiters);
        Assert.Equal('"', clone.TextIdentifier);
        Assert.True(clone.DelimitersAsOne);
        Assert.Null(new QuickTextToColumnsOptions().Clone().FixedSize);
    }

    [Fact]
    public void FilterUIDataStartsWithEveryFilterPart()
    {
        // A newly constructed FilterUIData already holds a PredefinedDateData.
        Assert.NotNull(new FilterUIData().PredefinedDateData);
    }
}
