/*
 * Defines managed data classes and abstract callback bases that carry options, results and events
 * across a managed/native boundary, plus partial ExcelLib, FormulaChecker and BaseView members
 * that hold raw native pointers. The option classes are plain property bags: each property reads
 * or writes one private field with no validation. List and dictionary properties store the
 * caller's instance rather than a copy; QuickTextToColumnsOptions.Clone is the only place that
 * copies a list. Boolean members carry one-byte marshaling attributes and the single char carries
 * two-byte marshaling. FormulaChecker and BaseView both route Dispose() into Dispose(true) and
 * then suppress finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ExcelLibInterop
{
    /// <summary>
    /// Abstract progress sink whose seven abstract members a subclass must all implement; the four
    /// bool results and Finish's argument marshal as single bytes. Overload choice among the three
    /// Track methods follows C# rules: Track(5) binds to the uint overload, because a non-negative
    /// int constant converts implicitly to uint and uint is the better target. Track(-1), or any
    /// non-constant int variable, binds to the double overload instead.
    /// </summary>
    public abstract class AsyncProgressTracker
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Start(AsyncOperationType operation);
        public abstract void Track();
        public abstract void Track(double value);
        public abstract void Track(uint value);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Increase(uint value);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Detail(string value);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Finish([MarshalAs(UnmanagedType.U1)] bool succeeded);
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Pairs a WPF Rect with four per-edge flags that are stored independently of the rectangle, so
    /// nothing here derives a flag from the Rect. A new instance holds default(Rect), a zero-sized
    /// rectangle at the origin that is not Rect.Empty, and all four flags are false.
    /// </summary>
    public class SelectionPosAndVisibility
    {
        public Rect Rect
        {
            get
            {
                return rect;
            }
            set
            {
                rect = value;
            }
        }

        /// <summary>
        /// U1 marshals the flag as a single byte rather than the default four-byte Win32 BOOL;
        /// every bool accessor in this file carries the same pair of attributes.
        /// </summary>
        public bool LeftVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return leftVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                leftVisible = value;
            }
        }

        public bool TopVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return topVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                topVisible = value;
            }
        }

        public bool RightVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return rightVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                rightVisible = value;
            }
        }

        public bool BottomVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return bottomVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                bottomVisible = value;
            }
        }

        private Rect rect;

        private bool leftVisible;

        private bool topVisible;

        private bool rightVisible;

        private bool bottomVisible;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Holds the Delimiters string, TextIdentifier char, DelimitersAsOne flag and FixedSize list. A
    /// new instance has null for the string and the list, '\0' for the char and false for the flag.
    /// </summary>
    public class QuickTextToColumnsOptions
    {
        public string Delimiters
        {
            get
            {
                return delimiters;
            }
            set
            {
                delimiters = value;
            }
        }

        /// <summary>
        /// U2 marshals the char as an unsigned 16-bit value, one UTF-16 code unit, so a character
        /// outside the Basic Multilingual Plane cannot be held in this property.
        /// </summary>
        public char TextIdentifier
        {
            [return: MarshalAs(UnmanagedType.U2)]
            get
            {
                return textIdentifier;
            }
            [param: MarshalAs(UnmanagedType.U2)]
            set
            {
                textIdentifier = value;
            }
        }

        public bool DelimitersAsOne
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return delimitersAsOne;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                delimitersAsOne = value;
            }
        }

        /// <summary>
        /// The setter stores the given list itself, so later edits made through the caller's
        /// reference appear here too; use Clone to get an independent list.
        /// </summary>
        public List<int> FixedSize
        {
            get
            {
                return fixedSize;
            }
            set
            {
                fixedSize = value;
            }
        }

        /// <summary>
        /// Strings are shared by reference, which is harmless because strings are immutable, and
        /// the char and bool copy by value. FixedSize gets a new list: if the original holds [3, 5]
        /// and the copy then calls copy.FixedSize.Add(8), the original still holds [3, 5].
        /// </summary>
        public QuickTextToColumnsOptions Clone()
        {
            QuickTextToColumnsOptions copy = new QuickTextToColumnsOptions();
            copy.delimiters = delimiters;
            copy.textIdentifier = textIdentifier;
            copy.delimitersAsOne = delimitersAsOne;
            // Keeps a null list null in the copy; passing null to the List<int> copy constructor
            // would throw ArgumentNullException.
            if (fixedSize != null)
            {
                copy.fixedSize = new List<int>(fixedSize);
            }
            return copy;
        }

        private string delimiters;

        private char textIdentifier;

        private bool delimitersAsOne;

        private List<int> fixedSize;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Carries a SubtotalFunction, two column ints, two lists and four flags. Nothing here checks
    /// the ints, so negative or out-of-range columns and null lists are stored as given.
    /// </summary>
    public class SubtotalUIData
    {
        public SubtotalFunction Function
        {
            get
            {
                return function;
            }
            set
            {
                function = value;
            }
        }

        public int SubtotalColumn
        {
            get
            {
                return subtotalColumn;
            }
            set
            {
                subtotalColumn = value;
            }
        }

        public int StartColumn
        {
            get
            {
                return startColumn;
            }
            set
            {
                startColumn = value;
            }
        }

        /// <summary>
        /// SelectedColumns and ColumnHeadings are independent references; nothing checks that their
        /// lengths match or that the selected indexes fall inside the headings.
        /// </summary>
        public List<int> SelectedColumns
        {
            get
            {
                return selectedColumns;
            }
            set
            {
                selectedColumns = value;
            }
        }

        public List<string> ColumnHeadings
        {
            get
            {
                return columnHeadings;
            }
            set
            {
                columnHeadings = value;
            }
        }

        public bool ReplaceCurrent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return replaceCurrent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                replaceCurrent = value;
            }
        }

        public bool AddPageBreaks
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return addPageBreaks;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                addPageBreaks = value;
            }
        }

        public bool AddSummary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return addSummary;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                addSummary = value;
            }
        }

        public bool CanChangeSummary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return canChangeSummary;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                canChangeSummary = value;
            }
        }

        private SubtotalFunction function;

        private int subtotalColumn;

        private int startColumn;

        private List<int> selectedColumns;

        private List<string> columnHeadings;

        private bool replaceCurrent;

        private bool addPageBreaks;

        private bool addSummary;

        private bool canChangeSummary;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// A new instance built with the parameterless constructor has Index 0 and IsAscending false
    /// until its properties are set.
    /// </summary>
    public class SortCriteria
    {
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public bool IsAscending
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isAscending;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isAscending = value;
            }
        }

        /// <summary>
        /// [In] marks both arguments as input-only for marshaling; they are stored unchanged, with
        /// no range check on index.
        /// </summary>
        public SortCriteria([In] int index, [In, MarshalAs(UnmanagedType.U1)] bool isAscending)
        {
            this.index = index;
            this.isAscending = isAscending;
        }

        public SortCriteria()
        {
        }

        private int index;

        private bool isAscending;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// The list property is named criteria in lower case but backs the sortCriteria field. Entries
    /// keep the order the caller built them in, and duplicate Index values are neither merged nor
    /// rejected.
    /// </summary>
    public class SortStoreOptionsNET
    {
        public bool CaseSensitive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return caseSensitive;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                caseSensitive = value;
            }
        }

        public bool IsRow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isRow;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isRow = value;
            }
        }

        public bool HasHeaders
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return hasHeaders;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                hasHeaders = value;
            }
        }

        /// <summary>
        /// Stores the ExcelRange reference as given; a null selection is accepted.
        /// </summary>
        public ExcelRange Selection
        {
            get
            {
                return selection;
            }
            set
            {
                selection = value;
            }
        }

        public List<SortCriteria> criteria
        {
            get
            {
                return sortCriteria;
            }
            set
            {
                sortCriteria = value;
            }
        }

        private bool caseSensitive;

        private bool isRow;

        private bool hasHeaders;

        private ExcelRange selection;

        private List<SortCriteria> sortCriteria;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Holds a sheet name string and two independent one-byte flags, all with type defaults until
    /// set.
    /// </summary>
    public class SheetInfoNet
    {
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public bool IsProtected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isProtected;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isProtected = value;
            }
        }

        public bool IsHidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return isHidden;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                isHidden = value;
            }
        }

        private string name;

        private bool isProtected;

        private bool isHidden;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Holds four lists that are set independently, so nothing enforces equal lengths; a consumer
    /// that indexes them in parallel has to check this itself. CheckState uses bool? so that each
    /// entry can be true, false or null.
    /// </summary>
    public class MultiChoiceNodeNet
    {
        public List<int> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public List<bool> IsExpandable
        {
            get
            {
                return isExpandable;
            }
            set
            {
                isExpandable = value;
            }
        }

        public List<bool?> CheckState
        {
            get
            {
                return checkState;
            }
            set
            {
                checkState = value;
            }
        }

        public List<string> StrValues
        {
            get
            {
                return strValues;
            }
            set
            {
                strValues = value;
            }
        }

        private List<int> values;

        private List<bool> isExpandable;

        private List<bool?> checkState;

        private List<string> strValues;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Property bag for text-import settings in which strings and collections start null and every
    /// flag starts false. Setters neither validate nor copy their input.
    /// </summary>
    public class TextImportOptions
    {
        public string Eol
        {
            get
            {
                return eol;
            }
            set
            {
                eol = value;
            }
        }

        public string Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }

        public bool SplitByDelimiters
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return splitByDelimiters;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                splitByDelimiters = value;
            }
        }

        public string TextQualifier
        {
            get
            {
                return textQualifier;
            }
            set
            {
                textQualifier = value;
            }
        }

        public bool TreatMultipleDelimitersAsOne
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return treatMultipleDelimitersAsOne;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                treatMultipleDelimitersAsOne = value;
            }
        }

        public bool SplitByColons
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return splitByColons;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                splitByColons = value;
            }
        }

        public bool SplitByTabs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return splitByTabs;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                splitByTabs = value;
            }
        }

        public bool SplitByCommas
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return splitByCommas;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                splitByCommas = value;
            }
        }

        public bool SplitBySpaces
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return splitBySpaces;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                splitBySpaces = value;
            }
        }

        public string CustomDelimiters
        {
            get
            {
                return customDelimiters;
            }
            set
            {
                customDelimiters = value;
            }
        }

        /// <summary>
        /// SplitPositions and SkippedColumns store the caller's lists; values are not sorted,
        /// deduplicated or range-checked here.
        /// </summary>
        public List<int> SplitPositions
        {
            get
            {
                return splitPositions;
            }
            set
            {
                splitPositions = value;
            }
        }

        public List<int> SkippedColumns
        {
            get
            {
                return skippedColumns;
            }
            set
            {
                skippedColumns = value;
            }
        }

        /// <summary>
        /// The dictionary is stored as given, so its int keys are unique by construction, but no
        /// key is ever added for a column the caller left out.
        /// </summary>
        public Dictionary<int, NumberFormat> NumberFormats
        {
            get
            {
                return numberFormats;
            }
            set
            {
                numberFormats = value;
            }
        }

        /// <summary>
        /// Jagged list: inner lists may differ in length and nothing here pads them.
        /// </summary>
        public List<List<string>> DelimitedPreview
        {
            get
            {
                return delimitedPreview;
            }
            set
            {
                delimitedPreview = value;
            }
        }

        /// <summary>
        /// DecimalSeparator and ThousandsSeparator are independent strings; nothing prevents both
        /// from holding the same value.
        /// </summary>
        public string DecimalSeparator
        {
            get
            {
                return decimalSeparator;
            }
            set
            {
                decimalSeparator = value;
            }
        }

        public string ThousandsSeparator
        {
            get
            {
                return thousandsSeparator;
            }
            set
            {
                thousandsSeparator = value;
            }
        }

        public bool TrailingMinus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return trailingMinus;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                trailingMinus = value;
            }
        }

        public bool NegativeInBrackets
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return negativeInBrackets;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                negativeInBrackets = value;
            }
        }

        public bool ImportAsTable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return importAsTable;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                importAsTable = value;
            }
        }

        public string TableLocation
        {
            get
            {
                return tableLocation;
            }
            set
            {
                tableLocation = value;
            }
        }

        public bool TableAsNewSheet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return tableAsNewSheet;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                tableAsNewSheet = value;
            }
        }

        private string eol;

        private string encoding;

        private bool splitByDelimiters;

        private string textQualifier;

        private bool treatMultipleDelimitersAsOne;

        private bool splitByColons;

        private bool splitByTabs;

        private bool splitByCommas;

        private bool splitBySpaces;

        private string customDelimiters;

        private List<int> splitPositions;

        private List<int> skippedColumns;

        private Dictionary<int, NumberFormat> numberFormats;

        private List<List<string>> delimitedPreview;

        private string decimalSeparator;

        private string thousandsSeparator;

        private bool trailingMinus;

        private bool negativeInBrackets;

        private bool importAsTable;

        private string tableLocation;

        private bool tableAsNewSheet;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Property bag for text-export settings; every string and the preview list start null and are
    /// stored without validation.
    /// </summary>
    public class TextExportOptions
    {
        public string Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }

        public string DecimalSeparator
        {
            get
            {
                return decimalSeparator;
            }
            set
            {
                decimalSeparator = value;
            }
        }

        public string ThousandsSeparator
        {
            get
            {
                return thousandsSeparator;
            }
            set
            {
                thousandsSeparator = value;
            }
        }

        public string ColumnsSeparator
        {
            get
            {
                return columnsSeparator;
            }
            set
            {
                columnsSeparator = value;
            }
        }

        public string Eol
        {
            get
            {
                return eol;
            }
            set
            {
                eol = value;
            }
        }

        public string TextQualifier
        {
            get
            {
                return textQualifier;
            }
            set
            {
                textQualifier = value;
            }
        }

        /// <summary>
        /// Stores the caller's list by reference, so additions made later by either side are
        /// shared.
        /// </summary>
        public List<string> ExportPreview
        {
            get
            {
                return exportPreview;
            }
            set
            {
                exportPreview = value;
            }
        }

        private string encoding;

        private string decimalSeparator;

        private string thousandsSeparator;

        private string columnsSeparator;

        private string eol;

        private string textQualifier;

        private List<string> exportPreview;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Holds two strings, a path and a MIME type, both null until set.
    /// </summary>
    public class ImageInfo
    {
        public string ImagePath
        {
            get
            {
                return imagePath;
            }
            set
            {
                imagePath = value;
            }
        }

        public string MimeType
        {
            get
            {
                return mimeType;
            }
            set
            {
                mimeType = value;
            }
        }

        private string imagePath;

        private string mimeType;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Width and Height are plain ints with no check, so zero or negative values are stored as
    /// given; both strings start null.
    /// </summary>
    public class OriginalImageInfo
    {
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public string MimeType
        {
            get
            {
                return mimeType;
            }
            set
            {
                mimeType = value;
            }
        }

        public string FileExt
        {
            get
            {
                return fileExt;
            }
            set
            {
                fileExt = value;
            }
        }

        private int width;

        private int height;

        private string mimeType;

        private string fileExt;
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Abstract sink with one member that takes a message string and a dictionary whose values are
    /// typed as object, so value types arrive boxed.
    /// </summary>
    public abstract class ICrashlytics
    {
        public abstract void sendEvent([In] string message, [In] Dictionary<string, object> data);
    }
}

namespace ExcelLibInterop
{
    /// <summary>
    /// Abstract converter with one member that takes a file name and returns its result as a
    /// one-byte bool.
    /// </summary>
    public abstract class IClipboardClientConverter
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool convertToRtf([In] string fileName);
    }
}

namespace ExcelLibInterop
{
    public partial class ExcelLib
    {
        /// <summary>
        /// Forwards to the three-argument overload with false as its last argument, passing both
        /// DPI values through unchanged.
        /// </summary>
        public static BitmapSource SelectedDrawingImage([In] int dpiX, [In] int dpiY)
        {
            return ExcelLib.SelectedDrawingImage(dpiX, dpiY, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetName([In] CellAddress cellAddress, [Out] NameData data)
        {
            return false;
        }

        /// <summary>
        /// Takes bits 32 to 52 of the id. The shift moves the high word down, the cast keeps its
        /// low 32 bits, and the mask 2097151 (2^21 − 1) keeps 21 of them, so the result always lies
        /// in 0..2097151. For example, (7UL &lt;&lt; 32) | 123 gives 7, while 1UL &lt;&lt; 53
        /// shifts to 2097152 and masks to 0.
        /// </summary>
        public static int GetCFruleIndex([In] ulong wrongFormulaId)
        {
            return (int)(wrongFormulaId >> 32) & 2097151;
        }

        /// <summary>
        /// Static and protected, so a single BaseView reference is shared by every user of ExcelLib
        /// and its subclasses.
        /// </summary>
        protected static BaseView CurrentView;

        /// <summary>
        /// Raw native pointer held in a static field; the garbage collector does not track what it
        /// points to.
        /// </summary>
        protected unsafe static IViewerUnmanagedRedeirector* oldviewer;
    }
}

namespace ExcelLibInterop
{
    public partial class FormulaChecker : IDisposable
    {
        /// <summary>
        /// Returns true only when the native pointer is non-null and the first eight bytes it
        /// points to, read as a long, are non-zero; a null pointer short-circuits before any memory
        /// is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasNativeState()
        {
            bool result = this.m_pUnmanagedImpl != null && *(long*)this.m_pUnmanagedImpl != 0L;
            // Keeps this instance reachable until after the native read, so it cannot be collected
            // while m_pUnmanagedImpl is being dereferenced.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// On .NET Framework this attribute lets the method handle corrupted-state exceptions such
        /// as access violations; on .NET Core and later it has no effect. Exactly one of the two
        /// release methods runs per call: true selects ReleaseManagedState, and false selects
        /// ReleaseNativeState.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedState();
            }
            else
            {
                this.ReleaseNativeState();
            }
        }

        /// <summary>
        /// Calls Dispose(true), then tells the runtime not to run a finalizer for this instance;
        /// KeepAlive holds the object reachable until both calls have returned.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Null means no native object is attached; HasNativeState dereferences this pointer only
        /// after checking it for null.
        /// </summary>
        private unsafe NativeLayouts.UnmanagedFormulaChecker* m_pUnmanagedImpl;
    }
}

namespace ExcelLibInterop
{
    public partial class BaseView : IDisposable
    {
        /// <summary>
        /// Starts with no native view, no buffer and no cached bitmap; _width and _height keep
        /// their default of 0.
        /// </summary>
        public unsafe BaseView()
        {
            this._mem_buffer = null;
            this.bitmapCache = null;
            this.m_pUnmanagedImpl = null;
        }

        /// <summary>
        /// Stores the given native view pointer directly, without copying what it points to;
        /// oldlistener keeps its null field default.
        /// </summary>
        internal unsafe BaseView([In] quarefen.excel.IBaseView* tv)
        {
            this._mem_buffer = null;
            this.bitmapCache = null;
            this.m_pUnmanagedImpl = tv;
        }

        /// <summary>
        /// Replaces the native view pointer and resets oldlistener to null; neither the previous
        /// view nor the previous listener is released here.
        /// </summary>
        internal unsafe void setImpl([In] quarefen.excel.IBaseView* impl)
        {
            this.m_pUnmanagedImpl = impl;
            this.oldlistener = null;
        }

        public void UpdateDislpaySource()
        {
        }

        /// <summary>
        /// Same split as FormulaChecker: disposing true runs only ReleaseManagedState and false
        /// runs only ReleaseNativeState, and the attribute has the same runtime-dependent effect.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([In, MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedState();
            }
            else
            {
                this.ReleaseNativeState();
            }
        }

        /// <summary>
        /// Calls Dispose(true), suppresses finalization, and keeps this instance reachable until
        /// both calls return.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raw byte pointer that both constructors set to null.
        /// </summary>
        protected unsafe byte* _mem_buffer;

        /// <summary>
        /// WPF InteropBitmap reference; both constructors set it to null.
        /// </summary>
        protected InteropBitmap bitmapCache;

        protected unsafe quarefen.excel.IBaseView* m_pUnmanagedImpl;

        /// <summary>
        /// setImpl sets this back to null each time the native view pointer is replaced.
        /// </summary>
        protected unsafe UnmanagedTableListener* oldlistener;

        protected int _width;

        protected int _height;
    }
}
