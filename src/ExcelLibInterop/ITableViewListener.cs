/*
 * Callbacks for selection changes, scrolling, filter and context menus, reference picking, outline
 * and pivot events. Each bool parameter crosses interop as a single byte through MarshalAs U1.
 */
using System;
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
    public interface ITableViewListener
    {
        void selectionWillChange();
        void selectionDidChange([MarshalAs(UnmanagedType.U1)] bool selectionResized);
        void selectionUpdated([MarshalAs(UnmanagedType.U1)] bool redrawHeaders);
        /// <summary>
        /// The offset arrives boxed as ValueType, so implementers must unbox it to the concrete
        /// struct the caller passes.
        /// </summary>
        void updateScrollOffset(ValueType offset);
        void showFilterMenu(ValueType pos, CellAddress cell);
        void showPivotFilterMenu(ValueType pos, CellAddress cell);
        void showContextControls(ValueType pos, HitTestKind htk);
        /// <summary>
        /// This overload carries a text position, length and add flag; the two-argument overload
        /// below carries only the selection and sheet.
        /// </summary>
        void referencePicked(int pos, int lenght, TableSelection sel, string activeSheet, [MarshalAs(UnmanagedType.U1)] bool @add);
        void referencePicked(TableSelection sel, string activeSheet);
        void referenceReplaced(int pos, int length, TableSelection sel, string activeSheet, string newRefRange);
        void refreshContentBar(string processedString);
        void referencesShown();
        void referencesHidden();
        void referencesChanged();
        void referenceChanged(int pos, int lenght, TableSelection sel, string activeSheet, string newRefRange);
        void sheetSizeChanged();
        void objectSelected(int objectId);
        void selectionExpanded(TableSelection sel);
        void outlineHeaderSelected([MarshalAs(UnmanagedType.U1)] bool isForRows, int level);
        void outlineGroupButtonPressed([MarshalAs(UnmanagedType.U1)] bool isForRows, int itemIndex);
        void pivotExpandButtonPressed();
    }
}
