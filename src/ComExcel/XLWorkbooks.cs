/*
 * Wraps Excel's workbook collection. It opens a file or adds a new workbook, and each result is
 * wrapped as an XLWorkbook child so disposing the collection releases them.
 */
using System;

namespace ComExcel
{
    internal class XLWorkbooks : ComObjectBase
    {
        /// <summary>
        /// The indexer does not look anything up: each access calls Open again and attaches another
        /// workbook wrapper.
        /// </summary>
        public XLWorkbook this[string filename] { get { return Open(filename); } }

        public XLWorkbooks(object source , ComObjectBase owner)
            : base(source, owner)
        {
        }

        #region Method Commands
        public XLWorkbook Open(string filename)
        {
            // If Open returns something that is not a COM object, the XLWorkbook constructor
            // throws.
            var child = new XLWorkbook(
                InvokeMethod("Open", new Object[]{ filename }),
                this);
            AttachComponent(child);

            return child;
        }

        public bool Close()
        {
            InvokeMethod("Close" , null);
            return !IsDisposed;
        }

        public XLWorkbook Add(int template)
        {
            // Passes the template argument as an integer. The overload without arguments leaves
            // the choice to Excel.
            var child = new XLWorkbook(
                InvokeMethod("Add", new Object[]{ template }),
                this);
            AttachComponent(child);

            return child;
        }

        public XLWorkbook Add()
        {
            var child = new XLWorkbook(
                InvokeMethod("Add", null),
                this);
            AttachComponent(child);

            return child;
        }
        #endregion
    }
}
