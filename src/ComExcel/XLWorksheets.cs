using System;

namespace ComExcel
{
    /// <summary>
    /// Wraps a workbook's sheet collection. Sheets are looked up by position or name through Item,
    /// and each result is attached as a child.
    /// </summary>
    internal class XLWorksheets : ComObjectBase
    {
        public XLWorksheet this[int sheetNumber]
                        { get { return GetWorksheet(sheetNumber); } }
        public XLWorksheet this[string sheetName]
                        { get { return GetWorksheet(sheetName); } }
        public int Count { get { return GetCount(); } }

        public XLWorksheets(object source , ComObjectBase owner)
            : base(source, owner)
        {
        }

        /// <summary>
        /// Item with an integer selects by position counting from 1, so 1 is the first sheet.
        /// </summary>
        private XLWorksheet GetWorksheet(int sheetNumber)
        {
            var child = new XLWorksheet(
                GetProperty("Item" , new Object[]{ sheetNumber }),
                this);
            AttachComponent(child);

            return child;
        }

        /// <summary>
        /// Item with a string selects the sheet whose name matches.
        /// </summary>
        private XLWorksheet GetWorksheet(string sheetName)
        {
            var child = new XLWorksheet(
                GetProperty("Item" , new Object[]{ sheetName }),
                this);
            AttachComponent(child);

            return child;
        }

        private int GetCount()
        {
            // The direct cast requires COM to return a boxed int.
            return (int)GetProperty("Count", null);
        }
    }
}
