/*
 * Starts an Excel instance from its ProgID and reads or writes application-level properties
 * through the base's late-bound helpers. Each read of Workbooks builds a new wrapper and attaches
 * it as a child. Disposing the application therefore asks Excel to quit, disposes every wrapper
 * handed out below it, and then releases the Excel RCW.
 */
using System;

namespace ComExcel
{
    internal class XLApplication : ComObjectBase
    {
        /// <summary>
        /// Characters published for callers to test workbook names against. No member of this class
        /// applies them itself.
        /// </summary>
        public static readonly char[]
                    INVALID_BOOK_NAME_CHARS = { ':' , '[' , ']' };

        /// <summary>
        /// Characters published for checking worksheet names. Nothing in this class reads them.
        /// </summary>
        public static readonly char[]
                    INVALID_SHEET_NAME_CHARS = {
                        ':' , '\\', '?' , '[' , ']' , '/' , '*'
                    };

        /// <summary>
        /// Every read creates and attaches a new XLWorkbooks wrapper, so reading this in a loop
        /// adds one child per read until Dispose.
        /// </summary>
        public XLWorkbooks Workbooks { get { return GetWorkbooks(); } }
        public bool Visible { get { return GetVisible(); } set { SetVisible(value); } }
        public bool CutCopyMode { get { return GetCutCopyMode(); } set { SetCutCopyMode(value); } }
        public bool DisplayAlerts { get { return GetDisplayAlerts(); } set { SetDisplayAlerts(value); } }
        public string ActivePrinter { get { return GetActivePrinter(); } }
        public string Version { get { return GetVersion(); } }

        public XLApplication() : base()
        {
            try {
                CreateInstance("Excel.Application");
            }
            catch {
                // Any failure during creation, including an unregistered ProgID, is reported with
                // this single message.
                throw new ApplicationException("Excel not installed.");
            }
        }

        #region Object Implement
        public override void Dispose()
        {
            try {
                // Quit is sent while the RCW is still held. If it throws, the finally block still
                // releases every wrapper.
                Quit();
            }
            finally {
                // Release even when Excel can no longer be reached
                base.Dispose();
            }
        }
        #endregion

        #region Method Commands
        public void Quit()
        {
            InvokeMethod("Quit", null);
        }

        public void ExecuteExcel4Macro(string macro)
        {
            InvokeMethod("ExecuteExcel4Macro" , new Object[]{ macro });
        }
        #endregion

        #region Property Method(Private)
        private XLWorkbooks GetWorkbooks()
        {
            var child = new XLWorkbooks(
                GetProperty("Workbooks", null),
                this);
            AttachComponent(child);
            return child;
        }

        private bool GetVisible()
        {
            // The direct cast needs COM to return a boxed bool. On a disposed wrapper GetProperty
            // already supplies a boxed false.
            return (bool)GetProperty("Visible", null);
        }

        private void SetVisible(bool value)
        {
            SetProperty("Visible", value);
        }

        private bool GetCutCopyMode()
        {
            return (bool)GetProperty("CutCopyMode", null);
        }

        private void SetCutCopyMode(bool value)
        {
           SetProperty("CutCopyMode", value);
        }

        private bool GetDisplayAlerts()
        {
            return (bool)GetProperty("DisplayAlerts", null);
        }

        private void SetDisplayAlerts(bool value)
        {
            SetProperty("DisplayAlerts", value);
        }

        private string GetActivePrinter()
        {
            return (string)GetProperty("ActivePrinter", null);
        }

        private string GetVersion()
        {
            return (string)GetProperty("Version", null);
        }
        #endregion
    }
}
