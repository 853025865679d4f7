/*
 * Holds Excel object-model enumeration values as plain int constants, with one static class for
 * each enumeration. Nothing here runs, so each number must match the value Excel expects. Because
 * ints carry no enum type, the compiler cannot catch a constant taken from the wrong class or
 * passed to the wrong argument.
 */
namespace ComExcel
{
    public static class XLSaveAsAccessMode
    {
        public const int xlNoChange = 1;
        public const int xlShared = 2;
        public const int xlExclusive = 3;
    }

    public static class XLFixedFormatType
    {
        /// <summary>
        /// PDF is 0, the default value of an int, so a format field that is never set selects PDF.
        /// </summary>
        public const int xlTypePDF = 0;
        public const int xlTypeXPS = 1;
    }

    public static class XLFixedFormatQuality
    {
        public const int xlQualityStandard = 0;
        public const int xlQualityMinimum = 1;
    }

    public static class XLBordersIndex
    {
        public const int xlDiagonalDown = 5;
        public const int xlDiagonalUp = 6;
        /// <summary>
        /// Outer edges are numbered 7 left, 8 top, 9 bottom and 10 right, which is not the order
        /// they are declared in, so loop over 7 through 10 to cover every outer edge.
        /// </summary>
        public const int xlEdgeBottom = 9;
        public const int xlEdgeLeft = 7;
        public const int xlEdgeRight = 10;
        public const int xlEdgeTop = 8;
        /// <summary>
        /// Inside borders follow the outer edges as 11 vertical and 12 horizontal.
        /// </summary>
        public const int xlInsideHorizontal = 12;
        public const int xlInsideVertical = 11;
    }

    public static class XLLineStyle
    {
        public const int xlContinuous = 1;
        public const int xlDash = -4115;
        public const int xlDashDot = 4;
        public const int xlDashDotDot = 5;
        public const int xlDot = -4118;
        public const int xlDouble = -4119;
        /// <summary>
        /// Shares -4142 with XLColorIndex.xlColorIndexNone, so the number alone does not tell which
        /// of the two classes it came from.
        /// </summary>
        public const int xlLineStyleNone = -4142;
        public const int xlSlantDashDot = 13;
    }

    public static class XLBorderWeight
    {
        public const int xlHairline = 1;
        public const int xlMedium = -4138;
        public const int xlThick = 4;
        public const int xlThin = 2;
    }

    public static class XLColorIndex
    {
        public const int xlColorIndexAutomatic = -4105;
        public const int xlColorIndexNone = -4142;
    }

    public static class XLInsertShiftDirection
    {
        public const int xlShiftDown = -4121;
        public const int xlShiftToRight = -4161;
    }

    public static class XLCellType
    {
        public const int xlCellTypeAllFormatConditions = -4172;
        public const int xlCellTypeAllValidation = -4174;
        public const int xlCellTypeBlanks = 4;
        public const int xlCellTypeComments = -4144;
        public const int xlCellTypeConstants = 2;
        public const int xlCellTypeFormulas = -4123;
        public const int xlCellTypeLastCell = 11;
        public const int xlCellTypeSameFormatConditions = -4173;
        public const int xlCellTypeSameValidation = -4175;
        public const int xlCellTypeVisible = 12;
    }

    public static class XLFileFormat
    {
        public const int xlCSV = 6;
        public const int xlCSVMac = 22;
        public const int xlCSVMSDOS = 24;
        public const int xlCSVWindows = 23;
        public const int xlCurrentPlatformText = -4158;
        public const int xlOpenXMLWorkbook = 51;
        public const int xlOpenXMLWorkbookMacroEnabled = 52;
        /// <summary>
        /// Has the same value as xlOpenXMLWorkbook, so the two names cannot both be used as case
        /// labels in one switch.
        /// </summary>
        public const int xlWorkbookDefault = 51;
        public const int xlWorkbookNormal = -4143;
        public const int xlExcel8 = 56;
    }

    public static class XLWBATemplate
    {
        public const int xlWBATWorksheet = -4167;
        public const int xlWBATChart = -4109;
        public const int xlWBATExcel4MacroSheet = 3;
        public const int xlWBATExcel4IntlMacroSheet = 4;
    }
}
