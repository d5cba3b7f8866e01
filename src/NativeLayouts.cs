/*
 * Gives each native type a C# struct so it can appear in the pointer signatures of the Module1
 * imports and the wrappers. An empty C# struct has a size of 1 byte. That is enough for a type
 * handled only through a pointer. A type with an explicit StructLayout Size makes pointer
 * arithmetic and stackalloc step by that many bytes. Only PivotTablesLoadData, TablePosition and
 * TableSelection with its nested Selection declare fields, written in native order because
 * sequential layout places them as written.
 */
using System.Runtime.InteropServices;

// Native types of the engine (quarefen.excel), of the C and C++ runtime and of the STL, as this
// module sees them: opaque, with a size where the allocators show it (a GCHandle slot is one
// 8-byte word) and fields only where managed code reads or writes them.
namespace NativeLayouts
{
    /// <summary>
    /// The eleven slot types share one size but stay distinct, so a pointer to one kind of slot
    /// cannot be passed where another is expected without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PasswordProviderSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClipboardConverterSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CrashlyticsSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AsyncTaskCallbackSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LogWriterSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct EventsSubscriberSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ResourceProviderSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ViewerSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TableViewListenerSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProgressBarSlot { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModuleErrorSlot { }
    /// <summary>
    /// No layout is given, so sizeof is 1 and a pointer to one of these must not be indexed or
    /// stepped; each is only passed to and from the Module1 imports.
    /// </summary>
    internal struct NativeBlock01 { }
    internal struct NativeBlock02 { }
    internal struct NativeBlock03 { }
    internal struct NativeBlock04 { }
    internal struct NativeBlock06 { }
    internal struct NativeBlock07 { }
    internal struct NativeBlock08 { }
    internal struct NativeBlock09 { }
    internal struct NativeBlock10 { }
    internal struct NativeBlock11 { }
    internal struct NativeBlock12 { }
    internal struct NativeBlock14 { }
    internal struct NativeBlock15 { }
    internal struct NativeBlock16 { }
    internal struct NativeBlock19 { }
    internal struct NativeBlock20 { }
    internal struct NativeBlock21 { }
    /// <summary>
    /// Each handle has its own Module1 release import, such as ReleaseJsonExecutor or
    /// ReleaseExcelRange, which the wrappers in NativeObjects call and then null their pointer.
    /// </summary>
    internal struct UnmanagedJsonExecutor { }
    internal struct UnmanagedExcelRange { }
    internal struct UnmanagedSelection { }
    internal struct UnmanagedStringAsyncResult { }
    internal struct UnmanagedBoolAsyncResult { }
    internal struct UnmanagedIntAsyncResult { }
    internal struct UnmanagedFormulaChecker { }
    /// <summary>
    /// Returned by ExcelRangeToWString; ExcelRange.ToString converts it and then passes it to
    /// ReleaseWString.
    /// </summary>
    internal struct WString { }
    internal struct LanguageSupport { }
    internal struct _iobuf { }
    internal struct __std_exception_data { }
    internal struct _s__ThrowInfo { }
    internal struct _Ref_count_base { }
    internal struct type_info { }
    internal struct OperatingSystemTraits { }
    internal struct _EXCEPTION_POINTERS { }
    internal struct ae { }
    internal struct af { }
    /// <summary>
    /// aco and ael take pointers to this 32-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct ag { }
    [StructLayout(LayoutKind.Sequential, Size = 2)] internal struct ak { }
    internal struct an { }
    internal struct aq { }
    internal struct ar { }
    internal struct at { }
    internal struct au { }
    internal struct av { internal struct _Bxty { } }
    internal struct aw { internal struct _Bxty { } }
    internal struct ax { internal struct _Bxty { } }
    internal struct SelectionAllocator { }
    internal struct bb { }
    internal struct bc { }
    internal struct cb { }
    internal struct cm { }
    internal struct cp { }
    internal struct PivotGroupByPartAllocator { }
    internal struct PivotPageFilterItemAllocator { }
    internal struct PivotDataFieldUIDataAllocator { }
    internal struct UlongAllocator { }
    internal struct d { internal struct __clr_placement_new_t { } }
    internal struct PivotFieldUIDataAllocator { }
    internal struct IntAllocator { }
    /// <summary>
    /// Reserves 8 bytes, one 64-bit word, as hc does.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct dr { }
    internal struct ds { }
    internal struct DoubleAllocator { }
    internal struct e { internal struct __clr_placement_new_t { } }
    internal struct eg { }
    internal struct eo { internal struct reference { } }
    internal struct ew { }
    internal struct UintAllocator { }
    internal struct ez { }
    internal struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct fu { }
    internal struct fx { }
    /// <summary>
    /// The anb import returns a pointer to this 64-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct fy { }
    internal struct fz { }
    internal struct ga { }
    internal struct gb { }
    internal struct gc { }
    internal struct ByteAllocator { }
    internal struct gj { }
    internal struct gk { }
    internal struct gq { }
    internal struct gr { }
    internal struct gs { }
    internal struct gv { }
    internal struct gx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hc { }
    internal struct hh { }
    internal struct hi { }
    internal struct hj { }
    internal struct hv { }
    internal struct hy { }
    internal struct ia { }
    internal struct ib { }
    internal struct FontRunAllocator { }
    internal struct ImageInfoAllocator { }
    internal struct NameUIDataAllocator { }
    internal struct SortCriteriaAllocator { }
    internal struct ii { }
    [StructLayout(LayoutKind.Sequential, Size = 80)] internal struct ij { }
    internal struct jg { }
    internal struct jk { }
    internal struct jl { }
}

namespace quarefen.excel
{
    internal struct ErrorInfo { }
    public struct IBaseView { }
    internal struct IMainThreadTask { }
    internal struct LoadedDocumentData { }
    /// <summary>
    /// The four 4-byte counts take bytes 0 to 15. So in a 64-bit process the sbyte** ErrorCodes
    /// sits at offset 16 and ErrorCodeCount at 24, for 32 bytes in all.
    /// </summary>
    internal unsafe struct PivotTablesLoadData
    {
        internal uint SuccessfullyLoaded;
        internal uint WithAutoformat;
        internal uint WithCustomStyle;
        internal uint WithConditionalFormats;
        internal sbyte** ErrorCodes;
        internal ulong ErrorCodeCount;
    }
    /// <summary>
    /// Five 4-byte fields, since PositionType is int-based, make 20 bytes; WriteToUnmanaged fills
    /// them in this order from a managed TablePosition.
    /// </summary>
    internal struct TablePosition
    {
        internal int StartRow;
        internal int StartCol;
        internal int EndRow;
        internal int EndCol;
        internal PositionType Behavior;
    }
    /// <summary>
    /// No members are named, so values cross the boundary as plain ints.
    /// </summary>
    public enum PositionType : int { }
    /// <summary>
    /// Despite its name, Last points one past the final entry: ExcelRange sets both Last and End to
    /// items + count, so Last minus First is the number of selections.
    /// </summary>
    internal unsafe struct TableSelection
    {
        /// <summary>
        /// Seven 4-byte ints fill exactly the declared 28 bytes, so items + 2 lands 56 bytes after
        /// items.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 28)]
        internal struct Selection
        {
            internal int Type;
            internal int FirstRow;
            internal int FirstCol;
            internal int LastRow;
            internal int LastCol;
            internal int ActiveRow;
            internal int ActiveCol;
        }
        internal Selection* First;
        internal Selection* Last;
        internal Selection* End;
    }
    internal struct ChartData { }
    internal enum EClipboardFormat : int { }
    internal enum EFileFormats : int { }
    /// <summary>
    /// Fixed sizes for the engine types that have allocators here, so elements are stepped by their
    /// native size: a FontRun steps 160 bytes, a SortCriteria 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 160)] internal struct FontRun { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] internal struct ImageInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 104)] internal struct NameUIData { }
    [StructLayout(LayoutKind.Sequential, Size = 104)] internal struct PivotDataFieldUIData { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] internal struct PivotFieldUIData { }
    internal enum PivotGroupByPart : int { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct PivotPageFilterItem { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SortCriteria { }
    internal struct TextImportOptions { }
    internal struct IAsyncTaskCallback { }
    internal struct IClipboardClientConverter { }
    internal struct ICrashlytics { }
    internal struct IEventsSubscriber { }
    internal struct IObjectFactory { }
    internal struct IProgressBar { }
    internal struct IResourceProvider { }
    internal struct LogWriter { }
}

namespace ExcelLibInterop
{
    public struct IViewerUnmanagedRedeirector { }
    public struct UnmanagedTableListener { }
}
