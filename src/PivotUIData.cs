/*
 * Defines plain data holders for pivot-table settings: subtotal and grand-total switches, table
 * name and source range, style, data and source field descriptions, filter item lists and date
 * grouping options. Each property reads or writes its backing field directly with no checks, and
 * bool accessors are marshaled as one byte. Only the subtotal, grand-total and style classes
 * define Equals and Clone. Their Equals requires exactly the same runtime type, and their Clone is
 * a shallow member copy. List-valued properties hand out and replace the list itself, so a caller
 * that changes a returned list changes the holder's contents.
 */
using System;
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
    public class PivotSubtotalsUIData
    {
        private bool _show;

        private bool _onTop;

        public bool Show
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _show;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _show = value;
            }
        }

        public bool OnTop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _onTop;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _onTop = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null obj, or one whose runtime type differs (even a subclass), is never equal;
            // this check also keeps the cast below from throwing.
            if (obj != null)
            {
                if (GetType() == obj.GetType())
                {
                    // Both switches must match: Show true with OnTop false against Show true with
                    // OnTop true gives false.
                    bool flag = _show == ((PivotSubtotalsUIData)obj)._show && _onTop == ((PivotSubtotalsUIData)obj)._onTop;
                    // Keeps this instance reachable until the field reads above are complete.
                    GC.KeepAlive(this);
                    return flag;
                }
            }
            return false;
        }

        public PivotSubtotalsUIData Clone()
        {
            // A shallow copy is enough because both fields are bools, so the clone shares nothing
            // with the original.
            return (PivotSubtotalsUIData)MemberwiseClone();
        }
    }

    public class PivotGrandTotalsUIData
    {
        private bool _onRows;

        private bool _onCols;

        public bool OnRows
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _onRows;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _onRows = value;
            }
        }

        public bool OnCols
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _onCols;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _onCols = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // The same exact-type rule as the subtotal settings applies: a subclass instance
                // never compares equal to this one.
                if (GetType() == obj.GetType())
                {
                    // The row and column switches are compared independently, and the order of the
                    // two tests does not change the result.
                    bool flag = _onCols == ((PivotGrandTotalsUIData)obj)._onCols && _onRows == ((PivotGrandTotalsUIData)obj)._onRows;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
            return false;
        }

        public PivotGrandTotalsUIData Clone()
        {
            // Both fields are bools, so the shallow copy is fully independent.
            return (PivotGrandTotalsUIData)MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds only a name and a source range string; it defines neither Equals nor Clone, so Equals
    /// falls back to reference identity.
    /// </summary>
    public class PivotTableUIData
    {
        private string _name;

        /// <summary>
        /// Kept as text exactly as set; nothing here parses or checks the range.
        /// </summary>
        private string _sourceDataRange;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string SourceDataRange
        {
            get
            {
                return _sourceDataRange;
            }
            set
            {
                _sourceDataRange = value;
            }
        }
    }

    public class PivotStyleUIData
    {
        private string _styleName;

        private bool _showRowHeaders;

        private bool _showColHeaders;

        private bool _bandedRows;

        private bool _bandedCols;

        public string StyleName
        {
            get
            {
                return _styleName;
            }
            set
            {
                _styleName = value;
            }
        }

        public bool ShowRowHeaders
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _showRowHeaders;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _showRowHeaders = value;
            }
        }

        public bool ShowColHeaders
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _showColHeaders;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _showColHeaders = value;
            }
        }

        public bool BandedRows
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _bandedRows;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _bandedRows = value;
            }
        }

        public bool BandedCols
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _bandedCols;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _bandedCols = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // An exact runtime type match is needed before the cast, as in the other settings
                // classes.
                if (GetType() == obj.GetType())
                {
                    PivotStyleUIData pivotStyleUIData = (PivotStyleUIData)obj;
                    bool flag = false;
                    // The four layout switches are checked first, so the style name is compared
                    // only when all of them already agree.
                    if (_showRowHeaders == pivotStyleUIData._showRowHeaders && _showColHeaders == pivotStyleUIData._showColHeaders && _bandedRows == pivotStyleUIData._bandedRows && _bandedCols == pivotStyleUIData._bandedCols)
                    {
                        string value = pivotStyleUIData._styleName;
                        // The names match when both are null or the same reference, or when both
                        // are set and CompareTo returns 0; CompareTo uses culture-sensitive
                        // comparison, not the ordinal check that NumberFormatUIData uses.
                        flag = _styleName == value
                            || (_styleName != null && value != null && _styleName.CompareTo(value) == 0);
                    }
                    // flag stays false when any of the four switches differed.
                    return flag;
                }
            }
            return false;
        }

        public PivotStyleUIData Clone()
        {
            // In this shallow copy the style name string is shared, which is harmless since
            // strings are immutable, and the bools are copied by value.
            return (PivotStyleUIData)MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds an unsigned index, a subtotal kind, a number format and an optional custom name; no
    /// Equals or Clone is defined here, so comparison is by reference.
    /// </summary>
    public class PivotDataFieldUIData
    {
        private uint _index;

        private SubtotalType _subtotalKind;

        /// <summary>
        /// Stored by reference, so the holder and whoever set it share one NumberFormat and see
        /// each other's changes; NumberFormat.Clone gives a separate copy.
        /// </summary>
        private NumberFormat _numberFormat;

        private string _customName;

        public uint Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public SubtotalType SubtotalKind
        {
            get
            {
                return _subtotalKind;
            }
            set
            {
                _subtotalKind = value;
            }
        }

        public NumberFormat NumberFormat
        {
            get
            {
                return _numberFormat;
            }
            set
            {
                _numberFormat = value;
            }
        }

        public string CustomName
        {
            get
            {
                return _customName;
            }
            set
            {
                _customName = value;
            }
        }
    }

    /// <summary>
    /// Holds a field name, a number format and three flags; no method here ties the flags to each
    /// other or to the format.
    /// </summary>
    public class PivotFieldUIData
    {
        private string _fieldName;

        /// <summary>
        /// Shared by reference in the same way as in PivotDataFieldUIData.
        /// </summary>
        private NumberFormat _numberFormat;

        private bool _allowNumberFormatting;

        private bool _isNumericField;

        private bool _isDateField;

        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        public NumberFormat NumberFormat
        {
            get
            {
                return _numberFormat;
            }
            set
            {
                _numberFormat = value;
            }
        }

        public bool AllowNumberFormatting
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _allowNumberFormatting;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _allowNumberFormatting = value;
            }
        }

        public bool IsNumericField
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isNumericField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isNumericField = value;
            }
        }

        public bool IsDateField
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isDateField;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isDateField = value;
            }
        }
    }

    /// <summary>
    /// Holds a row/column flag, a signed int position and a caption, none of them range-checked
    /// here.
    /// </summary>
    public class PivotValuesFieldOptions
    {
        private bool _isOnRows;

        private int _position;

        private string _caption;

        public bool IsOnRows
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isOnRows;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isOnRows = value;
            }
        }

        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }
    }

    /// <summary>
    /// Groups the field lists and options of one pivot: per-field data, three lists of unsigned
    /// values for page, row and column, data field descriptions, unsupported-feature entries, an id
    /// and the values field options.
    /// </summary>
    public class PivotBuildUIData
    {
        /// <summary>
        /// Every reference field starts null until assigned, and the getters return it as is, so
        /// callers must check for null.
        /// </summary>
        private System.Collections.Generic.List<PivotFieldUIData> _fieldsData;

        private System.Collections.Generic.List<uint> _pageFields;

        private System.Collections.Generic.List<uint> _rowFields;

        private System.Collections.Generic.List<uint> _colFields;

        private System.Collections.Generic.List<PivotDataFieldUIData> _dataFields;

        private System.Collections.Generic.List<PivotUnsupportedFeatureNET> _unsupportedFeatures;

        private int _pivotId;

        private PivotValuesFieldOptions _valueFieldsOptions;

        /// <summary>
        /// Returns the stored list itself, so adding to or removing from it changes this holder;
        /// the setter replaces it without copying.
        /// </summary>
        public System.Collections.Generic.List<PivotFieldUIData> FieldsData
        {
            get
            {
                return _fieldsData;
            }
            set
            {
                _fieldsData = value;
            }
        }

        /// <summary>
        /// The page, row and column lists are separate lists of unsigned values, with no
        /// cross-checks between them or against FieldsData in this class.
        /// </summary>
        public System.Collections.Generic.List<uint> PageFields
        {
            get
            {
                return _pageFields;
            }
            set
            {
                _pageFields = value;
            }
        }

        public System.Collections.Generic.List<uint> RowFields
        {
            get
            {
                return _rowFields;
            }
            set
            {
                _rowFields = value;
            }
        }

        public System.Collections.Generic.List<uint> ColFields
        {
            get
            {
                return _colFields;
            }
            set
            {
                _colFields = value;
            }
        }

        public System.Collections.Generic.List<PivotDataFieldUIData> DataFields
        {
            get
            {
                return _dataFields;
            }
            set
            {
                _dataFields = value;
            }
        }

        public System.Collections.Generic.List<PivotUnsupportedFeatureNET> UnsupportedFeatures
        {
            get
            {
                return _unsupportedFeatures;
            }
            set
            {
                _unsupportedFeatures = value;
            }
        }

        /// <summary>
        /// A plain signed id; no uniqueness is enforced here.
        /// </summary>
        public int PivotId
        {
            get
            {
                return _pivotId;
            }
            set
            {
                _pivotId = value;
            }
        }

        public PivotValuesFieldOptions ValueFieldsOptions
        {
            get
            {
                return _valueFieldsOptions;
            }
            set
            {
                _valueFieldsOptions = value;
            }
        }
    }

    /// <summary>
    /// Locates one cell by axis, an index and a pivot field index; both indices are signed ints, so
    /// negative values can be stored.
    /// </summary>
    public class PivotTableCellData
    {
        private PivotFieldAxis _axis;

        private int _index;

        private int _pivotFieldIdx;

        public PivotFieldAxis Axis
        {
            get
            {
                return _axis;
            }
            set
            {
                _axis = value;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public int PivotFieldIdx
        {
            get
            {
                return _pivotFieldIdx;
            }
            set
            {
                _pivotFieldIdx = value;
            }
        }
    }

    /// <summary>
    /// One checkable entry in a filter list, pairing a check state with a title.
    /// </summary>
    public class FilterItem
    {
        private bool _isChecked;

        private string _title;

        public bool IsChecked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isChecked;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isChecked = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
    }

    /// <summary>
    /// Identifies a page filter by table and filter ids and carries its item list.
    /// </summary>
    public class PivotPageFilterData
    {
        private int _tableId;

        private int _filterId;

        /// <summary>
        /// Null until set, and shared by reference with whoever assigned it.
        /// </summary>
        private System.Collections.Generic.List<FilterItem> _filterData;

        public int TableId
        {
            get
            {
                return _tableId;
            }
            set
            {
                _tableId = value;
            }
        }

        public int FilterId
        {
            get
            {
                return _filterId;
            }
            set
            {
                _filterId = value;
            }
        }

        public System.Collections.Generic.List<FilterItem> FilterData
        {
            get
            {
                return _filterData;
            }
            set
            {
                _filterData = value;
            }
        }
    }

    /// <summary>
    /// Like PivotPageFilterData but also keyed by a field id; the label-filter and value-filter
    /// flags are stored independently, so both may be true at once.
    /// </summary>
    public class PivotFieldFilterData
    {
        private int _tableId;

        private int _fieldId;

        private int _filterId;

        private bool _hasLabelFilter;

        private bool _hasValueFilter;

        private System.Collections.Generic.List<FilterItem> _filterData;

        public int TableId
        {
            get
            {
                return _tableId;
            }
            set
            {
                _tableId = value;
            }
        }

        public int FieldId
        {
            get
            {
                return _fieldId;
            }
            set
            {
                _fieldId = value;
            }
        }

        public int FilterId
        {
            get
            {
                return _filterId;
            }
            set
            {
                _filterId = value;
            }
        }

        public bool HasLabelFilter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _hasLabelFilter;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _hasLabelFilter = value;
            }
        }

        public bool HasValueFilter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _hasValueFilter;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _hasValueFilter = value;
            }
        }

        public System.Collections.Generic.List<FilterItem> FilterData
        {
            get
            {
                return _filterData;
            }
            set
            {
                _filterData = value;
            }
        }
    }

    /// <summary>
    /// Holds date grouping settings: a base field id, start and end dates kept as strings, an auto
    /// flag for each end, a numeric interval and two lists.
    /// </summary>
    public class PivotDateGroupOptions
    {
        private int _baseFieldId;

        /// <summary>
        /// Kept as text; nothing here parses the value or compares it with EndDate.
        /// </summary>
        private string _startDate;

        private string _endDate;

        private bool _isAutoStartDate;

        private bool _isAutoEndDate;

        /// <summary>
        /// Stored as a double with no range check, so zero or negative values are accepted.
        /// </summary>
        private double _groupInterval;

        private System.Collections.Generic.List<int> _fieldGroupIndices;

        /// <summary>
        /// Returned and replaced by reference like the other lists, and null until assigned.
        /// </summary>
        private System.Collections.Generic.List<PivotGroupByPart> _groupingParts;

        public int BaseFieldId
        {
            get
            {
                return _baseFieldId;
            }
            set
            {
                _baseFieldId = value;
            }
        }

        public string StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }

        public string EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        public bool IsAutoStartDate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isAutoStartDate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isAutoStartDate = value;
            }
        }

        public bool IsAutoEndDate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _isAutoEndDate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isAutoEndDate = value;
            }
        }

        public double GroupInterval
        {
            get
            {
                return _groupInterval;
            }
            set
            {
                _groupInterval = value;
            }
        }

        public System.Collections.Generic.List<int> FieldGroupIndices
        {
            get
            {
                return _fieldGroupIndices;
            }
            set
            {
                _fieldGroupIndices = value;
            }
        }

        public System.Collections.Generic.List<PivotGroupByPart> GroupingParts
        {
            get
            {
                return _groupingParts;
            }
            set
            {
                _groupingParts = value;
            }
        }
    }
}
