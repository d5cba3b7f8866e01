/*
 * Carries one range's start and end row and column, an absolute flag for each of those four
 * coordinates, start and end sheet names and a text value as plain managed fields, with no
 * reference to native objects. Every property only reads or writes its backing field, with no
 * validation and no derived value.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{
    /// <summary>
    /// C++ class that contains information about an Excel range without referencing C++ objects
    /// </summary>
    public class ExcelRangeData
    {
        /// <summary>
        /// Nothing checks order or bounds, so an EndRow below StartRow or a negative column is
        /// stored as given.
        /// </summary>
        private bool startRowAbsolute, startColAbsolute;
        private int startRow, startCol;
        private bool endRowAbsolute, endColAbsolute;
        private int endRow, endCol;
        /// <summary>
        /// The sheet names stay null until set.
        /// </summary>
        private string startSheet, endSheet;
        private string text;

        #region Properties

        /// <summary>
        /// MarshalAs U1 on both accessors marshals the bool as a single byte rather than the
        /// default four-byte form.
        /// </summary>
        public bool IsStartRowAbsolute { [return: MarshalAs(UnmanagedType.U1)] get { return startRowAbsolute; } [param: MarshalAs(UnmanagedType.U1)] set { startRowAbsolute = value; } }
        public bool IsStartColAbsolute { [return: MarshalAs(UnmanagedType.U1)] get { return startColAbsolute; } [param: MarshalAs(UnmanagedType.U1)] set { startColAbsolute = value; } }
        public int StartRow { get { return startRow; } set { startRow = value; } }
        public int StartCol { get { return startCol; } set { startCol = value; } }
        public bool IsEndRowAbsolute { [return: MarshalAs(UnmanagedType.U1)] get { return endRowAbsolute; } [param: MarshalAs(UnmanagedType.U1)] set { endRowAbsolute = value; } }
        public bool IsEndColAbsolute { [return: MarshalAs(UnmanagedType.U1)] get { return endColAbsolute; } [param: MarshalAs(UnmanagedType.U1)] set { endColAbsolute = value; } }
        public int EndRow { get { return endRow; } set { endRow = value; } }
        public int EndCol { get { return endCol; } set { endCol = value; } }
        public string StartSheet { get { return startSheet; } set { startSheet = value; } }
        public string EndSheet { get { return endSheet; } set { endSheet = value; } }
        public string Text { get { return text; } set { text = value; } }
        
        #endregion Properties
    }
}
