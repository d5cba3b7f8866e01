/*
 * Describes cell and page styling for spreadsheets as property bags whose settings are mostly
 * nullable. Font, Alignment, Pattern, Borders and Protection are grouped under Format together
 * with a NumberFormat, and each HeaderFooterUISection holds one Format per text position. Each
 * style class with a Clone method copies itself so the copy shares no mutable object with the
 * source. The leaf classes use MemberwiseClone because they hold only value types and strings,
 * while Borders, Format and HeaderFooterUISection build a new instance and clone every non-null
 * child. Equals overrides compare setting by setting, and the container classes pass each child to
 * the static object.Equals, so two Formats are equal only when every part they hold is equal.
 */
using System;
using System.Windows.Media;

namespace ExcelLibInterop
{
    /// <summary>
    /// Font settings where every value is nullable, so each can be left null independently of the
    /// rest; in Equals a null setting matches only another null one.
    /// </summary>
    public class Font
    {
        public string Name { get; set; }
        public double? Size { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public EFontUnderline? UnderlineKind { get; set; }
        public bool? Underline { get; set; }
        public bool? DoubleUnderline { get; set; }
        public bool? Strikethrough { get; set; }
        public int? Weight { get; set; }
        public Color? Color { get; set; }
        public byte? ColorIndex { get; set; }
        public int? Scheme { get; set; }
        public byte? Charset { get; set; }
        public bool? Outline { get; set; }
        public bool? Shadow { get; set; }
        public bool? Condense { get; set; }
        public EFontVertAlign? VerticalAlign { get; set; }


        /// <summary>
        /// MemberwiseClone already gives the clone its own copy of every nullable value, since none
        /// of them is a reference type. Name is the only reference property, and because strings
        /// are immutable, neither Font can change the other's name afterwards. A null Name stays
        /// null in the clone.
        /// </summary>
        public Font Clone()
        {
            Font clone = (Font)this.MemberwiseClone();

            if (this.Name != null)
            {
                clone.Name = (string)this.Name.Clone();
            }

            return clone;
        }

        /// <summary>
        /// Two fonts are equal only when every setting matches, with null matching null. For
        /// example, Size 11 against a null Size gives false, while two fonts with every setting
        /// null are equal. An argument that is null or not a Font gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Font tmp))
                return false;

            // String == compares by value and is case sensitive, so names "Arial" and "arial" make
            // two fonts unequal.
            return
            this.Name == tmp.Name &&
            (this.Name == null || this.Name.Equals(tmp.Name)) &&
            this.Size == tmp.Size &&
            this.Color == tmp.Color &&
            this.Bold == tmp.Bold &&
            this.Italic == tmp.Italic &&
            this.Underline == tmp.Underline &&
            this.UnderlineKind == tmp.UnderlineKind &&
            this.DoubleUnderline == tmp.DoubleUnderline &&
            this.Strikethrough == tmp.Strikethrough &&
            this.Weight == tmp.Weight &&
            this.Color == tmp.Color &&
            this.ColorIndex == tmp.ColorIndex &&
            this.Scheme == tmp.Scheme &&
            this.Charset == tmp.Charset &&
            this.Outline == tmp.Outline &&
            this.Shadow == tmp.Shadow &&
            this.Condense == tmp.Condense &&
            this.VerticalAlign == tmp.VerticalAlign &&
            this.Color == tmp.Color;

        }
    }

    /// <summary>
    /// Pairs an integer Pos with a Font; nothing in this class checks the range of Pos or requires
    /// Font to be set.
    /// </summary>
    public class FontRun
    {
        public int Pos { get; set; }

        public Font Font { get; set; }
    }

    /// <summary>
    /// Alignment settings, all nullable value types; Angle is a signed int and Indent an unsigned
    /// int, and no range is checked for either here.
    /// </summary>
    public class Alignment
    {
        public EAlignHor? Horizontal { get; set; }

        public EAlignVert? Vertical { get; set; }

        public int? Angle { get; set; }

        public uint? Indent { get; set; }

        public EAlignTextDir? Direction { get; set; }

        public bool? Wrap { get; set; }

        public bool? ShrinkToFit { get; set; }

        public bool? VerticalText { get; set; }

        public bool? Justify { get; set; }

        public bool? Merge { get; set; }

        /// <summary>
        /// A shallow copy is enough because every property is a nullable value type, so the clone
        /// shares nothing with the source.
        /// </summary>
        public Alignment Clone()
        {
            return (Alignment)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when all ten settings match, with null matching null; a non-Alignment
        /// or null argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Alignment tmp))
                return false;

            return
            this.Horizontal == tmp.Horizontal &&
            this.Vertical == tmp.Vertical &&
            this.Angle == tmp.Angle &&
            this.Indent == tmp.Indent &&
            this.Direction == tmp.Direction &&
            this.Wrap == tmp.Wrap &&
            this.ShrinkToFit == tmp.ShrinkToFit &&
            this.VerticalText == tmp.VerticalText &&
            this.Justify == tmp.Justify &&
            this.Merge == tmp.Merge;
        }
    }

    /// <summary>
    /// Fill settings made of a nullable pattern type and two nullable colors; the colors are
    /// compared with the Color type's own equality.
    /// </summary>
    public class Pattern
    {
        public EPatternType? Type { get; set; }

        public Color? ForeColor { get; set; }

        public Color? BackColor { get; set; }
        /// <summary>
        /// MemberwiseClone copies all three nullable values, so the copy is independent of the
        /// source.
        /// </summary>
        public Pattern Clone()
        {
            return (Pattern)this.MemberwiseClone();
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Pattern tmp))
                return false;

            return
            this.Type == tmp.Type &&
            this.ForeColor == tmp.ForeColor &&
            this.BackColor == tmp.BackColor;
        }
    }

    /// <summary>
    /// Two nullable flags; Clone via MemberwiseClone is a complete copy, and Equals requires both
    /// flags to match, with null matching null.
    /// </summary>
    public class Protection
    {
        public bool? Locked { get; set; }
        public bool? FormulaHidden { get; set; }

        public Protection Clone()
        {
            return (Protection)this.MemberwiseClone();
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Protection tmp))
                return false;

            return
            this.Locked == tmp.Locked &&
            this.FormulaHidden == tmp.FormulaHidden;
        }
    }

    /// <summary>
    /// One edge's style, weight and color, all nullable; Clone is a shallow copy, which is complete
    /// because no property is a reference type.
    /// </summary>
    public class Border
    {
        public EBorderStyle? Style { get; set; }

        public EBorderWeight? Weight { get; set; }

        public Color? Color { get; set; }

        public Border Clone()
        {
            return (Border)this.MemberwiseClone();
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Border tmp))
                return false;

            return
            this.Style == tmp.Style &&
            this.Weight == tmp.Weight &&
            this.Color == tmp.Color;
        }
    }

    /// <summary>
    /// Six optional edges; a null edge has no Border object at all, and both Clone and Equals
    /// accept null edges.
    /// </summary>
    public class Borders
    {
        public Border Left { get; set; }
        public Border Right { get; set; }
        public Border Top { get; set; }
        public Border Bottom { get; set; }
        public Border DiagonalLeft { get; set; }
        public Border DiagonalRight { get; set; }

        /// <summary>
        /// Builds a new Borders and clones each edge separately, so editing a copied edge cannot
        /// reach the source. An edge that is null stays null in the copy.
        /// </summary>
        public Borders Clone()
        {
            Borders clone = new Borders();
            if (this.Left != null)
            {
                clone.Left = this.Left.Clone();
            }
            if (this.Right != null)
            {
                clone.Right = this.Right.Clone();
            }
            if (this.Top != null)
            {
                clone.Top = this.Top.Clone();
            }
            if (this.Bottom != null)
            {
                clone.Bottom = this.Bottom.Clone();
            }
            if (this.DiagonalLeft != null)
            {
                clone.DiagonalLeft = this.DiagonalLeft.Clone();
            }
            if (this.DiagonalRight != null)
            {
                clone.DiagonalRight = this.DiagonalRight.Clone();
            }

            return clone;
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Borders tmp))
                return false;

            // The static object.Equals gives true when both edges are null and false when only one
            // is; otherwise it calls Border.Equals. For example, Left null on both sides with
            // equal Top edges keeps the chain true, while Left null on one side only ends it as
            // false.
            return
            Equals(this.Left, tmp.Left) &&
            Equals(this.Right, tmp.Right) &&
            Equals(this.Top, tmp.Top) &&
            Equals(this.Bottom, tmp.Bottom) &&
            Equals(this.DiagonalLeft, tmp.DiagonalLeft) &&
            Equals(this.DiagonalRight, tmp.DiagonalRight);
        }
    }

    /// <summary>
    /// Complete cell style where any of the six parts may be null independently.
    /// </summary>
    public class Format
    {
        public Font Font { get; set; }

        public Alignment Alignment { get; set; }

        public Pattern Pattern { get; set; }

        public Borders Borders { get; set; }

        public Protection Protection { get; set; }
        public NumberFormat NumberFormat { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            if (!(obj is Format tmp))
                return false;

            // Each part goes through the static object.Equals, so a null part equals only a null
            // part; NumberFormat is compared by its own Equals.
            return
            Equals(this.Font, tmp.Font) &&
            Equals(this.Alignment, tmp.Alignment) &&
            Equals(this.Pattern, tmp.Pattern) &&
            Equals(this.Borders, tmp.Borders) &&
            Equals(this.Protection, tmp.Protection) &&
            Equals(this.NumberFormat, tmp.NumberFormat);

        }

        /// <summary>
        /// Deep copy where each non-null part is copied by its own Clone, so the new Format shares
        /// no part object with the source; parts that are null stay null.
        /// </summary>
        public Format Clone()
        {
            Format clone = new Format();
            if (this.Font != null)
            {
                clone.Font = this.Font.Clone();
            }
            if (this.Alignment != null)
            {
                clone.Alignment = this.Alignment.Clone();
            }
            if (this.Pattern != null)
            {
                clone.Pattern = this.Pattern.Clone();
            }
            if (this.Borders != null)
            {
                clone.Borders = this.Borders.Clone();
            }
            if (this.Protection != null)
            {
                clone.Protection = this.Protection.Clone();
            }
            if (this.NumberFormat != null)
            {
                clone.NumberFormat = this.NumberFormat.Clone();
            }
            
            return clone;
        }
    }

    /// <summary>
    /// Text and Format for each of three positions; a text and its format are set separately, so
    /// one may be null while the other is not.
    /// </summary>
    public class HeaderFooterUISection
    {
        public string Left { get; set; }

        public string Center { get; set; }

        public string Right { get; set; }

        public Format LeftFormat { get; set; }

        public Format CenterFormat { get; set; }

        public Format RightFormat { get; set; }
        /// <summary>
        /// Copies the three texts and clones the three formats one by one, leaving null entries
        /// null so the copy mirrors which positions are set.
        /// </summary>
        public HeaderFooterUISection Clone()
        {
            HeaderFooterUISection clone = new HeaderFooterUISection();
            if (this.Left != null)
            {
                clone.Left = (string)this.Left.Clone();
            }
            if (this.Center != null)
            {
                clone.Center = (string)this.Center.Clone();
            }
            if (this.Right != null)
            {
                clone.Right = (string)this.Right.Clone();
            }
            if (this.LeftFormat != null)
            {
                clone.LeftFormat = this.LeftFormat.Clone();
            }
            if (this.CenterFormat != null)
            {
                clone.CenterFormat = this.CenterFormat.Clone();
            }
            if (this.RightFormat != null)
            {
                clone.RightFormat = this.RightFormat.Clone();
            }
            return clone;
        }

    }

    /// <summary>
    /// Page header and footer settings. The four flags sit beside DefaultFormat, and separate
    /// sections are kept for the first, odd and even pages for both header and footer, each section
    /// carrying text and a Format per position.
    /// </summary>
    public class HeaderFooterUI
    {
        public bool AlignWithMargins { get; set; }

        public bool DifferentFirst { get; set; }

        public bool DifferentOddEven { get; set; }

        public bool ScaleWithDoc { get; set; }

        public Format DefaultFormat { get; set; }

        public HeaderFooterUISection FirstFooter { get; set; }

        public HeaderFooterUISection FirstHeader { get; set; }

        public HeaderFooterUISection OddFooter { get; set; }

        public HeaderFooterUISection OddHeader { get; set; }

        public HeaderFooterUISection EvenFooter { get; set; }

        public HeaderFooterUISection EvenHeader { get; set; }
    }

    /// <summary>
    /// Carries the same four flags as HeaderFooterUI, but each header and footer is a single string
    /// with no Format attached.
    /// </summary>
    public class HeaderFooter
    {
        public bool AlignWithMargins { get; set; }

        public bool DifferentFirst { get; set; }

        public bool DifferentOddEven { get; set; }

        public bool ScaleWithDoc { get; set; }

        public string FirstFooter { get; set; }

        public string FirstHeader { get; set; }

        public string OddFooter { get; set; }

        public string OddHeader { get; set; }

        public string EvenFooter { get; set; }

        public string EvenHeader { get; set; }
    }

    /// <summary>
    /// Page print flags; IsGridlinesSet is kept as a separate bool from PrintGridlines, and nothing
    /// here ties the two together.
    /// </summary>
    public class PrintOptions
    {

        public bool IsHorizontallyCentered { get; set; }

        public bool IsVerticallyCentered { get; set; }

        public bool PrintGridlines { get; set; }

        public bool PrintHeadings { get; set; }

        public bool IsGridlinesSet { get; set; }


        /// <summary>
        /// All five properties are plain bools, so MemberwiseClone produces a fully independent
        /// copy.
        /// </summary>
        public PrintOptions Clone()
        {
            return (PrintOptions)this.MemberwiseClone();
        }
    }
}
