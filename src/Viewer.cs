/*
 * Declares, as abstract members only, the callbacks a viewer subclass must supply: file properties
 * on load and save, sheet and selection changes, drawings, charts, messages, analytics logging and
 * main-thread work. The class holds no state and no implementation, so all behaviour comes from
 * the subclass. Several bool parameters and returns carry MarshalAs U1 so they cross the interop
 * boundary as one byte.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Windows.Media.Imaging;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{
    /// <summary>
    /// Ako programer subklasuje ovu klasu u C# kodu, iscekuje se da overriduje sve pure virtualne funkcije
    /// a da poziva samo zastitene funkcije Viewer_ API-ja.
    /// </summary>
    public abstract class Viewer
    {
        /// <summary>
        /// Both strings are ref, so the implementation reports the path and display name by
        /// assigning to them.
        /// </summary>
        public abstract void getPropsForLoadedFile(ref string path, ref string displayName);

        /// <summary>
        /// Takes the values as plain strings, unlike the ref pair of getPropsForLoadedFile, and
        /// isNewFile crosses as one byte.
        /// </summary>
        public abstract void setPropsForLoadedFile(string path, string displayName, int format, [MarshalAs(UnmanagedType.U1)] bool isNewFile, int size);

        public abstract void getCurrentFileProps(ref string fpath, ref string fname);

        public abstract void setLoadedFormat(int format);

        /// <summary>
        /// Returns an int and also passes the path back through the ref parameter.
        /// </summary>
        public abstract int getPropsForSaveFile(ref string path);

        public abstract int setPropsForSaveFile(string path, int format);

        public abstract void allowSave([MarshalAs(UnmanagedType.U1)] bool allow);

        public abstract PasswordProviderBase getPasswordProvider();

        /// <summary>
        /// Subclasses must implement both the getter and the setter.
        /// </summary>
        public abstract int SelectedSheet { get; set; }

        public abstract void renameSheet(int index, string name);

        public abstract void insertSheet(int index, string name);

        public abstract void closeSheet(int index);

        public abstract void toggleCloseSheetVisibility([MarshalAs(UnmanagedType.U1)] bool visible);

        public abstract void refreshTable();

        public abstract void redrawViewItem(CellAddress cell);

        /// <summary>
        /// The bool result crosses as one byte, and refreshInlineEdit is marshalled the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool setSelection(TableSelection sel, [MarshalAs(UnmanagedType.U1)] bool refreshInlineEdit);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool centerActiveCell();

        /// <summary>
        /// One overload takes an explicit selection and the other takes none.
        /// </summary>
        public abstract void makeSelectionVisible(TableSelection selection);

        public abstract void makeSelectionVisible();

        public abstract void updateTablePropsAndRefresh([MarshalAs(UnmanagedType.U1)] bool recalcSheetSize);

        public abstract void imageInserted(int imgIndex);

        public abstract void imageRemoved(int imgIndex);

        public abstract void imagePositionChanged(int imgIndex);

        public abstract void imageRotationChanged(int imgIndex, int angle);

        public abstract void chartInserted(int chartIndex);
		
		public abstract void chartRemoved(int chartIndex);
		
		public abstract void redrawChart(int chartIndex);

        public abstract void addDrawablesToActiveSheet();

        public abstract void updateDrawingsPositions();

        public abstract void setBarFieldStringAndRefresh(string txt, [MarshalAs(UnmanagedType.U1)] bool bRefreshUI);

        public abstract void updateBarFieldString();

        public abstract string getLocalizedString(string key);

        public abstract void reportError(string message, string title);

        public abstract void recalculateSelectionRect();

        public abstract void documentModified(int numExecutes);

        public abstract void recreateSheetsScrollBar();

        public abstract void cfRulesChanged();

        public abstract void commandDidExecute(int cmdType);
        public abstract void showHeaders([MarshalAs(UnmanagedType.U1)] bool show);
        public abstract void analyticsLogFilterAction([MarshalAs(UnmanagedType.U1)] bool addFilter);
        public abstract void analyticsLogAddName();
        public abstract void analyticsLogModifyName();
        public abstract void analyticsLogDeleteName();
		
		public abstract void makeShapesVisible();

        public abstract void refreshButtons();

        /// <summary>
        /// Unlike askQuestion, the result comes back at once as an int.
        /// </summary>
        public abstract int showMessage(int messageId);

        /// <summary>
        /// Returns a WPF BitmapImage, so implementations depend on System.Windows.Media.Imaging.
        /// </summary>
        public abstract BitmapImage getResourceImage(string img);

        public abstract void addedDataValidation();

        public abstract void cellsReplaced(int NumberOfReplacemnts);

        /// <summary>
        /// Returns void, and the answer goes back through the result object, so it may be supplied
        /// after this call returns.
        /// </summary>
        public abstract void askQuestion(string message, string title, EQuestionButtons buttons, NBIntAsyncResult result);

        /// <summary>
        /// Follows the same pattern as askQuestion, with an NBBoolAsyncResult carrying the outcome.
        /// </summary>
        public abstract void showValidationError(int errorType, string title, string message, string old_text, NBBoolAsyncResult result);

        public abstract void analyticsLogOpenChart(int type);

        public abstract void structuredTableChanged(int table_index);

        public abstract void activeSheetTabColorChanged();

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool isLoadedHtmlTableWithExcelExt();

        public abstract void setLoadedHtmlTableWithExcelExt([MarshalAs(UnmanagedType.U1)] bool val);

        public abstract void activeSheetProtectionChanged();

        /// <summary>
        /// The argument's PivotData is null unless fromUnmanaged ran or it was set.
        /// </summary>
        public abstract void analyticsLogDocLoadedProps(LoadedDocumentData data);

        public abstract void analyticsLogInsertPivotTable();

		/// <summary>
		/// Receives a MainThreadTask to run, and how and when it runs is left to the
		/// implementation.
		/// </summary>
		public abstract void executeOnMainThread(MainThreadTask task);
        public abstract void setAutoSumFormula(string formula);
    }
}
