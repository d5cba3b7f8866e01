/*
 * Defines the integer and byte enumerations shared across the interop boundary, from chart, file
 * and clipboard formats to hit-test results and paste options. Most enums set their underlying
 * type to int explicitly, while BuiltInStyle and HitTestKind use byte, so their stored width is
 * one byte against four for the rest. Several enums are bit masks whose combined members are ORs
 * of single-bit members, notably EDocComponent, EQuestionButtons and KeyboardFlags. A
 * zero-initialized field of any of these types takes whichever member equals zero, which is not
 * always a neutral choice.
 */
namespace ExcelLibInterop
{
    /// <summary>
    /// Only value 1 is named; default(AsyncOperationType) is 0, which matches no member.
    /// </summary>
    public enum AsyncOperationType : int
    {
        repaginate = 1,
    }

    /// <summary>
    /// Zero-based; a zero-initialized value selects Sum.
    /// </summary>
    public enum AutoCalculatedFunctions : int
    {
        Sum = 0,
        Average = 1,
        Count = 2,
        Max = 3,
        Min = 4,
        CountOfItems = 5,
    }

    /// <summary>
    /// Byte-backed; the largest value, 53, fits in one byte. Accent1 through Accent6 each start a
    /// run of four consecutive values, the base followed by _20, _40 and _60, e.g. Accent2 = 33
    /// through Accent2_60 = 36.
    /// </summary>
    public enum BuiltInStyle : byte
    {
        Normal = 0,
        RowLevel = 1,
        ColLevel = 2,
        Comma = 3,
        Currency = 4,
        Percent = 5,
        Comma0 = 6,
        Currency0 = 7,
        Hyperlink = 8,
        Followed_Hyperlink = 9,
        Note = 10,
        Warning_Text = 11,
        Unknown12 = 12,
        Unknown13 = 13,
        Unknown14 = 14,
        Title = 15,
        Heading_1 = 16,
        Heading_2 = 17,
        Heading_3 = 18,
        Heading_4 = 19,
        Input = 20,
        Output = 21,
        Calculation = 22,
        Check_Cell = 23,
        Linked_Cell = 24,
        Total = 25,
        Good = 26,
        Bad = 27,
        Neutral = 28,
        Accent1 = 29,
        Accent1_20 = 30,
        Accent1_40 = 31,
        Accent1_60 = 32,
        Accent2 = 33,
        Accent2_20 = 34,
        Accent2_40 = 35,
        Accent2_60 = 36,
        Accent3 = 37,
        Accent3_20 = 38,
        Accent3_40 = 39,
        Accent3_60 = 40,
        Accent4 = 41,
        Accent4_20 = 42,
        Accent4_40 = 43,
        Accent4_60 = 44,
        Accent5 = 45,
        Accent5_20 = 46,
        Accent5_40 = 47,
        Accent5_60 = 48,
        Accent6 = 49,
        Accent6_20 = 50,
        Accent6_40 = 51,
        Accent6_60 = 52,
        Explanatory_Text = 53,
    }

    public enum CellComments : int
    {
        none = 0,
        asDisplayed = 1,
        atEnd = 2,
    }

    /// <summary>
    /// Values run contiguously from 0 to 57 with no gaps, so a value is in range exactly when 0
    /// &lt;= v &lt;= 57; the zero default is COLUMN_CLUSTERED.
    /// </summary>
    public enum ChartType : int
    {
        COLUMN_CLUSTERED = 0,
        COLUMN_STACKED = 1,
        COLUMN_STACKED_PERCENT = 2,
        COLUMN_CLUSTERED_3D = 3,
        COLUMN_STACKED_3D = 4,
        COLUMN_STACKED_PERCENT_3D = 5,
        COLUMN_3D = 6,
        LINE = 7,
        LINE_STACKED = 8,
        LINE_STACKED_PERCENT = 9,
        LINE_MARKERS = 10,
        LINE_STACKED_MARKERS = 11,
        LINE_STACKED_PERCENT_MARKERS = 12,
        LINE_3D = 13,
        PIE = 14,
        PIE_3D = 15,
        PIE_PIE_OF = 16,
        PIE_BAR_OF = 17,
        DOUGHNUT = 18,
        BAR_CLUSTERED = 19,
        BAR_STACKED = 20,
        BAR_STACKED_PERCENT = 21,
        BAR_CLUSTERED_3D = 22,
        BAR_STACKED_3D = 23,
        BAR_STACKED_PERCENT_3D = 24,
        AREA = 25,
        AREA_STACKED = 26,
        AREA_STACKED_PERCENT = 27,
        AREA_3D = 28,
        AREA_STACKED_3D = 29,
        AREA_STACKED_PERCENT_3D = 30,
        SCATTER = 31,
        SCATTER_LINE_SMOOTH_MARKERS = 32,
        SCATTER_LINE_SMOOTH = 33,
        SCATTER_LINE_STRAIGHT_MARKERS = 34,
        SCATTER_LINE_STRAIGHT = 35,
        BUBBLE = 36,
        BUBBLE_3D = 37,
        STOCK_HLC = 38,
        STOCK_OHLC = 39,
        STOCK_VHLC = 40,
        STOCK_VOHLC = 41,
        SURFACE_3D = 42,
        SURFACE_WIREFRAME_3D = 43,
        SURFACE_CONTOUR = 44,
        SURFACE_WIREFRAME_CONTOUR = 45,
        RADAR = 46,
        RADAR_MARKER = 47,
        RADAR_FILLED = 48,
        MAP = 49,
        TREEMAP = 50,
        SUNBURST = 51,
        HISTOGRAM = 52,
        PARETO = 53,
        BOX_AND_WHISKER = 54,
        WATERFALL = 55,
        FUNNEL = 56,
        COMBO = 57,
    }

    /// <summary>
    /// any = 0 is the default, and every other member is numbered from 1 upward.
    /// </summary>
    public enum ClipboardCopyType : int
    {
        any = 0,
        TEXT = 1,
        DOCX = 2,
        RTF = 3,
        HTML = 4,
        PICTURE = 5,
        INTERNAL_SHAPE = 6,
    }

    /// <summary>
    /// None = 0 is the default; the numbering differs from OperatorType, so the two enums cannot be
    /// cast into each other by value, e.g. Equal is 1 here but OT_Equal is 2.
    /// </summary>
    public enum ComparisonOperatorType : int
    {
        None = 0,
        Equal = 1,
        LessThan = 2,
        LessThanOrEqual = 3,
        NotEqual = 4,
        GreaterThanOrEqual = 5,
        GreaterThan = 6,
    }

    public enum DVType : int
    {
        DV_None = 0,
        DV_Whole = 1,
        DV_Decimal = 2,
        DV_List = 3,
        DV_Date = 4,
        DV_Time = 5,
        DV_TextLength = 6,
        DV_Custom = 7,
    }

    /// <summary>
    /// ok is 0 and every failure is nonzero, so a result can be tested with != ok; failure values
    /// run from 1 to 12.
    /// </summary>
    public enum DataValidationValidity : int
    {
        ok = 0,
        empty_field = 1,
        list_empty_field = 2,
        list_range_not_single_rowcol = 3,
        named_range_not_found = 4,
        invalid_integer = 5,
        invalid_numeric = 6,
        invalid_formula = 7,
        need_two_values = 8,
        not_greater = 9,
        not_single_value = 10,
        non_negative = 11,
        invalid_date_time = 12,
    }

    public enum DeleteOptions : int
    {
        Left = 0,
        Up = 1,
        Row = 2,
        Column = 3,
    }

    /// <summary>
    /// Unknown = 4 sits after the concrete kinds rather than at zero; a zero-initialized value is
    /// None.
    /// </summary>
    public enum DrawableObjectType : int
    {
        None = 0,
        Shape = 1,
        Picture = 2,
        Chart = 3,
        Unknown = 4,
    }

    /// <summary>
    /// Zero, sahGeneral, is the default horizontal alignment; EAlignVert below follows the same
    /// convention with savGeneral.
    /// </summary>
    public enum EAlignHor : int
    {
        sahGeneral = 0,
        sahLeft = 1,
        sahCenter = 2,
        sahRight = 3,
        sahFilled = 4,
        sahJustified = 5,
        sahCenteredSel = 6,
        sahDistributed = 7,
        sahJustifyDistributed = 8,
    }

    public enum EAlignTextDir : int
    {
        satdContext = 0,
        satdLeftToRight = 1,
        satdRightToLeft = 2,
    }

    public enum EAlignVert : int
    {
        savGeneral = 0,
        savTop = 1,
        savCentered = 2,
        savBottom = 3,
        savJustified = 4,
        savDistributed = 5,
        savJustifyDistributed = 6,
    }

    /// <summary>
    /// sbsNone is the zero value, so a freshly initialized field holds it.
    /// </summary>
    public enum EBorderStyle : int
    {
        sbsNone = 0,
        sbsContinuous = 1,
        sbsDash = 2,
        sbsDot = 3,
        sbsDashDot = 4,
        sbsDashDotDot = 5,
        sbsSlantDashDot = 6,
        sbsDouble = 7,
    }

    /// <summary>
    /// Unlike EBorderStyle, zero here is not a none value: a zero-initialized weight is
    /// sbwHairline.
    /// </summary>
    public enum EBorderWeight : int
    {
        sbwHairline = 0,
        sbwThin = 1,
        sbwMedium = 2,
        sbwThick = 3,
    }

    /// <summary>
    /// cfFirstUsableFormat and cfLastUsableFormat are aliases that share the values of cfNative (0)
    /// and cfWMF (13), bounding the inclusive range 0 to 13; cfInternalId = 14 lies outside it.
    /// Because of the aliases, converting 0 or 13 to a string may yield either name.
    /// </summary>
    public enum EClipboardFormat : int
    {
        cfNative = 0,
        cfInternalShapes = 1,
        cfTabbedText = 2,
        cfBitmap = 3,
        cfTabbedTextAnsi = 4,
        cfRichTextFormat = 5,
        cfHTMLformat = 6,
        cfDOCXformat = 7,
        cfDOCXMetaformat = 8,
        cfPNG = 9,
        cfJPG = 10,
        cfGIF = 11,
        cfEMF = 12,
        cfWMF = 13,
        cfInternalId = 14,
        /// <summary>
        /// A loop from cfFirstUsableFormat to cfLastUsableFormat inclusive visits 14 values, 0
        /// through 13.
        /// </summary>
        cfFirstUsableFormat = 0,
        cfLastUsableFormat = 13,
    }

    /// <summary>
    /// Bit-mask members: each single component is a distinct power of two, and no member uses 1024.
    /// Combined members are ORs of those bits: docContents = 3 = docFormulas | docValues,
    /// docContAndStyles = 11 = 1 | 2 | 8, and docFormulasAndNumberFormats = 13 = 1 | 4 | 8, which
    /// includes docStyles.
    /// </summary>
    public enum EDocComponent : int
    {
        docNone = 0,
        docFormulas = 1,
        docValues = 2,
        docNumFormatOnly = 4,
        docStyles = 8,
        docComments = 16,
        docHyperlinks = 32,
        docDataValidation = 64,
        docColSizes = 128,
        docStTable = 256,
        docPivotTable = 512,
        docMergedCells = 2048,
        docContents = 3,
        docContAndStyles = 11,
        docFormulasAndNumberFormats = 13,
        /// <summary>
        /// 14 = docValues | docNumFormatOnly | docStyles, the values counterpart of the member
        /// above.
        /// </summary>
        docValuesAndNumberFormats = 14,
        /// <summary>
        /// 2939 is every single bit except docNumFormatOnly (4) and docColSizes (128): 3071 - 4 -
        /// 128. docAllWithSizes adds back 128, giving 3067, still without bit 4.
        /// </summary>
        docAll = 2939,
        docAllWithSizes = 3067,
    }

    /// <summary>
    /// ffUnknown = 11 sits in the middle of the list; values 12 to 19 name further formats and
    /// ffUnsupported = 20 is last. A zero-initialized value is ffXml, not ffUnknown.
    /// </summary>
    public enum EFileFormats : int
    {
        ffXml = 0,
        ffCsv = 1,
        ffXls = 2,
        ffXlsx = 3,
        ffXltx = 4,
        ffXlsm = 5,
        ffOds = 6,
        ffXlt = 7,
        ffXltm = 8,
        ffXlsxEncrypted = 9,
        ffXlsEncrypted = 10,
        ffUnknown = 11,
        ffXhtml = 12,
        ffText = 13,
        ffUnicode16LE = 14,
        ffUnicode16BE = 15,
        ffBiff2 = 16,
        ffBiff3 = 17,
        ffBiff4 = 18,
        ffBiff5 = 19,
        ffUnsupported = 20,
    }

    public enum EFontFamily : int
    {
        sffAutomatic = 0,
        sffDecorative = 1,
        sffModern = 2,
        sffRoman = 3,
        sffScript = 4,
        sffSwiss = 5,
    }

    public enum EFontUnderline : int
    {
        sfuNone = 0,
        sfuSingle = 1,
        sfuDouble = 2,
        sfuSingleAcc = 3,
        sfuDoubleAcc = 4,
    }

    public enum EFontVertAlign : int
    {
        sfvaNone = 0,
        sfvaSuperscript = 1,
        sfvaSubscript = 2,
    }

    /// <summary>
    /// Categories run from 0 to 10; sftGeneral is the zero default and sftDateTime = 10 comes after
    /// sftCustom.
    /// </summary>
    public enum EFormatTypes : int
    {
        sftGeneral = 0,
        sftNumber = 1,
        sftCurrency = 2,
        sftAccounting = 3,
        sftPercentage = 4,
        sftFraction = 5,
        sftScientific = 6,
        sftText = 7,
        sftSpecial = 8,
        sftCustom = 9,
        sftDateTime = 10,
    }

    public enum EPasteFormat : int
    {
        pfDefault = 0,
        pfSpecial = 1,
        pfIgnoreSrcFormat = 2,
    }

    public enum EPasteOperationType : int
    {
        poNone = 0,
        poAdd = 1,
        poSubstract = 2,
        poMultiply = 3,
        poDivide = 4,
    }

    public enum EPasteType : int
    {
        ptCopy = 0,
        ptCut = 1,
        ptFill = 2,
    }

    public enum EPatternMode : int
    {
        spmFill = 0,
        spmGradient = 1,
    }

    public enum EPatternType : int
    {
        sptNone = 0,
        sptSolid = 1,
        sptGray75 = 2,
        sptGray50 = 3,
        sptGray25 = 4,
        sptGray125 = 5,
        sptGray0625 = 6,
        sptHorStripe = 7,
        sptVertStripe = 8,
        sptRevDiagStripe = 9,
        sptDiagStripe = 10,
        sptDiagCross = 11,
        sptThickDiagCross = 12,
        sptThinHorStripe = 13,
        sptThinVertStripe = 14,
        sptThinRevDiagStripe = 15,
        sptThinDiagStripe = 16,
        sptThinHorCross = 17,
        sptThinDiagCross = 18,
    }

    /// <summary>
    /// Bit flags: single buttons are 1, 2, 4 and 8, and combinations are their ORs, e.g.
    /// YesNoCancel = 14 = Cancel | Yes | No. No member is 0.
    /// </summary>
    public enum EQuestionButtons : int
    {
        Ok = 1,
        Cancel = 2,
        Yes = 4,
        No = 8,
        OkCancel = 3,
        YesNo = 12,
        YesNoCancel = 14,
    }

    public enum ESheetType : int
    {
        stUnknown = 0,
        stTable = 1,
        stChart = 2,
    }

    public enum ESheetViewMode : int
    {
        normal = 0,
        sheet_layout = 1,
        page_layout = 2,
    }

    public enum EWrongFormulaType : int
    {
        none = 0,
        cellFormula = 1,
        cfFormula = 2,
        validationFormula = 3,
    }

    public enum ErrorStyleValues : int
    {
        ES_Stop = 0,
        ES_Warn = 1,
        ES_Info = 2,
    }

    public enum FillOptions : int
    {
        FillSeries = 0,
        FillNoFormatting = 1,
        FillFormattingOnly = 2,
        CopyCells = 3,
        CopyNoFormatting = 4,
    }

    public enum FilterType : int
    {
        Unknown = 0,
        MultiChoice = 1,
        Comparison = 2,
        Average = 3,
        TopTen = 4,
        Text = 5,
        PredefinedDate = 6,
    }

    public enum FuncCategory : int
    {
        Common = 0,
        All = 1,
        Database = 2,
        Info = 3,
        Logical = 4,
        Math = 5,
        DateTime = 6,
        Stat = 7,
        Finance = 8,
        Ref = 9,
        Text = 10,
        Compatibility = 11,
        Engineering = 12,
    }

    /// <summary>
    /// Byte-backed, values 0 to 33. htkUndefined = 0 is distinct from htkNone = 1, so a
    /// zero-initialized value reads as htkUndefined, not htkNone.
    /// </summary>
    public enum HitTestKind : byte
    {
        htkUndefined = 0,
        htkNone = 1,
        htkCell = 2,
        htkRowHeader = 3,
        htkColumnHeader = 4,
        htkTableBox = 5,
        htkColumnDelimiter = 6,
        htkRowDelimiter = 7,
        htkCellComment = 8,
        htkCellHyperlink = 9,
        htkChart = 10,
        htkChartHyperlink = 11,
        htkShape = 12,
        htkShapeHyperlink = 13,
        htkPicture = 14,
        htkPictureHyperlink = 15,
        htkUnknowGraphicObject = 16,
        htkStructuredTable = 17,
        htkOutlineRowHeader = 18,
        htkOutlineColumnHeader = 19,
        htkPivotTable = 20,
        htkPivotField = 21,
        htkPivotDataField = 22,
        htkPivotExpandButton = 23,
        /// <summary>
        /// Page-break kinds take 24 to 27 and the print-area kinds take 28 to 33.
        /// </summary>
        htkManPageBreakHor = 24,
        htkManPageBreakVer = 25,
        htkAutoPageBreakHor = 26,
        htkAutoPageBreakVer = 27,
        htkPrAreaCol = 28,
        htkPrAreaRow = 29,
        htkPrAreaUL = 30,
        htkPrAreaBR = 31,
        htkPrAreaUR = 32,
        htkPrAreaBL = 33,
    }

    /// <summary>
    /// Bit flags combined with OR: Shift plus Ctrl is 1 | 4 = 5; kfNone = 0 means no modifier is
    /// set.
    /// </summary>
    public enum KeyboardFlags : int
    {
        kfNone = 0,
        kfShiftDown = 1,
        kfAltDown = 2,
        kfCtrlDown = 4,
        kfOSKeyDown = 8,
    }

    /// <summary>
    /// Zero is OT_Between, so a zero-initialized operator is OT_Between, not OT_Equal; the order
    /// differs from ComparisonOperatorType.
    /// </summary>
    public enum OperatorType : int
    {
        OT_Between = 0,
        OT_NotBetween = 1,
        OT_Equal = 2,
        OT_NotEqual = 3,
        OT_GreaterThan = 4,
        OT_LessThan = 5,
        OT_GreaterThanOrEqual = 6,
        OT_LessThanOrEqual = 7,
    }

    /// <summary>
    /// default_ = 0 is distinct from both explicit orientations.
    /// </summary>
    public enum Orientation : int
    {
        default_ = 0,
        portrait = 1,
        landscape = 2,
    }

    public enum PageOrder : int
    {
        downThenOver = 0,
        overThenDown = 1,
    }

    public enum PivotFieldAxis : int
    {
        none = 0,
        row = 1,
        column = 2,
        values = 3,
        page = 4,
    }

    /// <summary>
    /// Time parts run from coarsest, years = 0, to finest, seconds = 6; range = 7 follows them.
    /// </summary>
    public enum PivotGroupByPart : int
    {
        years = 0,
        quarters = 1,
        months = 2,
        days = 3,
        hours = 4,
        minutes = 5,
        seconds = 6,
        range = 7,
    }

    public enum PivotSourceType : int
    {
        internalRange = 0,
        externalDataSource = 1,
        workbooksDataModel = 2,
    }

    public enum PivotUnsupportedFeatureNET : int
    {
        DataFieldSubtotal = 0,
        DataFieldShowAs = 1,
        Filter = 2,
        DataSource = 3,
        EmptyRecords = 4,
    }

    public enum PredefinedDateFilterType : int
    {
    }

    public enum SubtotalFunction : int
    {
    }

    public enum SubtotalType : int
    {
    }
}
