/*
 * Wraps one worksheet. It offers select, delete, copy, printing and PDF export, and returns row,
 * column, cell and range objects. Every range-returning method reads the matching Excel property
 * with the given arguments, wraps the result as an XLRange and attaches it as a child of this
 * sheet. Repeated calls therefore accumulate wrappers until the sheet is disposed. Overloads that
 * take XLRange pass its raw RCW, so ranges and address strings can be mixed.
 */
using System;

namespace ComExcel
{
    internal class XLWorksheet : ComObjectBase
    {
        public string Name { get { return GetName(); } set { SetName(value); } }

        public XLWorksheet(Object source , ComObjectBase owner) : base(source , owner)
        {
        }

        #region Method Commands
        public bool Select()
        {
            InvokeMethod("Select", null);
            // The result reflects only whether this wrapper is still live.
            return !IsDisposed;
        }

        public bool Delete()
        {
            // Unlike the other commands, this returns Excel's own result from Delete, cast to
            // bool.
            return (bool)InvokeMethod("Delete", null);
        }

        public bool CopyBefore(XLWorksheet worksheet)
        {
            // The Copy arguments are Before and After: filling the first slot places the copy
            // before the given sheet.
            InvokeMethod(
                "Copy" ,
                new Object[]{ worksheet.ComObject, Type.Missing });
            return !IsDisposed;
        }

        public bool CopyAfter(XLWorksheet worksheet)
        {
            // Filling only the second slot places the copy after the given sheet.
            InvokeMethod(
                "Copy",
                new Object[]{ Type.Missing , worksheet.ComObject });
            return !IsDisposed;
        }

        public XLRange Rows(int rowNumber)
        {
            // A number selects a single row, e.g. 3 for the third row.
            var child = new XLRange(
                GetProperty("Rows", new Object[]{ rowNumber }) ,
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Rows(string rowRange)
        {
            // An address string selects a block of rows, e.g. "2:5" gives four rows.
            var child = new XLRange(
                GetProperty("Rows", new Object[]{ rowRange }) ,
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Rows()
        {
            // With no argument, every row of the sheet is returned as one range.
            var child = new XLRange(
                GetProperty("Rows" , null),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Columns(int colNumber)
        {
            // A number selects a single column.
            var child = new XLRange(
                GetProperty("Columns", new Object[]{ colNumber }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Columns(string colRange)
        {
            // A column address such as "B:D" selects several columns.
            var child = new XLRange(
                GetProperty("Columns", new Object[]{ colRange }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Columns()
        {
            var child = new XLRange(
                GetProperty("Columns", null),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Cells(int rowNumber , int colNumber)
        {
            // Indices start at 1, so Cells(2, 3) is cell C2.
            var child = new XLRange(
                GetProperty("Cells", new Object[]{ rowNumber , colNumber }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Cells()
        {
            var child = new XLRange(
                GetProperty("Cells" , null),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Range(string cell)
        {
            // Accepts a single address or an area, e.g. "A1" or "A1:B2".
            var child = new XLRange(
                GetProperty("Range" , new Object[]{ cell }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Range(string cell1 , string cell2)
        {
            // The two corners span a rectangle: "A1" and "C3" give a range of 9 cells.
            var child = new XLRange(
                GetProperty("Range", new Object[]{ cell1, cell2 }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Range(XLRange cell1 , string cell2)
        {
            // Mixes a wrapped range with an address string by passing the wrapper's RCW in the
            // first slot.
            var child = new XLRange(
                GetProperty(
                    "Range" ,
                    new Object[]{ cell1.ComObject, cell2 }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Range(string cell1 , XLRange cell2)
        {
            var child = new XLRange(
                GetProperty(
                    "Range" ,
                    new Object[]{ cell1, cell2.ComObject }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLRange Range(XLRange cell1 , XLRange cell2)
        {
            var child = new XLRange(
                GetProperty(
                    "Range" ,
                    new Object[]{ cell1.ComObject, cell2.ComObject }),
                this);
            AttachComponent(child);

            return child;
        }

        public void PrintOut()
        {
            // Prints with Excel's default options, since no arguments are passed.
            InvokeMethod("PrintOut", null);
        }

        public void ExportToPDF(string filename)
        {
            // Same positional ExportAsFixedFormat arguments as XLWorkbook.ExportToPDF, applied to
            // this sheet alone.
            var args = new Object[]
                {
                    XLFixedFormatType.xlTypePDF,
                    filename,
                    XLFixedFormatQuality.xlQualityStandard,
                    true,
                    false,
                    Type.Missing,
                    Type.Missing,
                    false,
                    Type.Missing
                };

            InvokeMethod("ExportAsFixedFormat" , args);
        }

        public void ExportToPDF(string filename , int startPage , int endPage)
        {
            // startPage and endPage fill the from and to slots.
            var args = new Object[]
                {
                    XLFixedFormatType.xlTypePDF,
                    filename,
                    XLFixedFormatQuality.xlQualityStandard,
                    true,
                    false,
                    startPage,
                    endPage,
                    false,
                    Type.Missing
                };

            InvokeMethod("ExportAsFixedFormat" , args);
        }
        #endregion

        private string GetName()
        {
            return (string)GetProperty("Name" , null);
        }

        private void SetName(string value)
        {
            SetProperty("Name", value);
        }
    }
}
