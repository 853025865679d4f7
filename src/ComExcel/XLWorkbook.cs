/*
 * Wraps an open workbook. It can close, save, save under a name and format, and export to PDF, and
 * it hands out its worksheet collection. Excel methods with many optional parameters are called
 * with full positional argument arrays, where Type.Missing lets Excel use the default for each
 * skipped slot. The collection is attached as a child, so disposing the workbook releases it.
 */
using System;

namespace ComExcel
{
    internal class XLWorkbook : ComObjectBase
    {
        public XLWorksheets Worksheets { get { return GetWorksheets(); } }

        public XLWorkbook(Object source , ComObjectBase owner) : base(source , owner)
        {
        }

        public bool Close()
        {
            InvokeMethod("Close" , null);
            // The result only says whether this wrapper still holds its RCW, not anything Excel
            // returned. A failed call throws from InvokeMethod instead.
            return !IsDisposed;
        }

        public bool Save()
        {
            InvokeMethod("Save", null);
            return !IsDisposed;
        }

        public bool SaveAs(string filename)
        {
            // Positional SaveAs arguments: filename, file format, four skipped slots, access mode
            // in the seventh slot, then five more skipped slots.
            var args = new Object[]
                {
                    filename,
                    XLFileFormat.xlOpenXMLWorkbook,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    XLSaveAsAccessMode.xlNoChange,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing
                };

            InvokeMethod("SaveAs" , args);
            return !IsDisposed;
        }

        public bool SaveAs(string filename , int format , int mode)
        {
            // Same twelve positions as the other overload, with the caller's integer format and
            // access mode in slots two and seven.
            var args = new Object[]
                {
                    filename,
                    format,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    mode,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing
                };

            InvokeMethod("SaveAs" , args);
            return !IsDisposed;
        }

        public void ExportToPDF(string filename)
        {
            // Positional ExportAsFixedFormat arguments: type, filename, quality, include document
            // properties (true), ignore print areas (false), from/to pages left missing so every
            // page is printed, and do not open after publishing (false).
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
            // Identical to the single-argument export, except that startPage and endPage fill the
            // from and to slots to limit the pages exported.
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

        #region Property Method(private)
        private XLWorksheets GetWorksheets()
        {
            // Each read of Worksheets builds and attaches another wrapper.
            var child = new XLWorksheets(
                GetProperty("Worksheets",null),
                this);
            AttachComponent(child);
            return child;
        }
        #endregion
    }
}
