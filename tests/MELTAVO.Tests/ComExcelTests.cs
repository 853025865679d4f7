/*
 * Checks the ComExcel wrappers through late binding against an in-memory object instead of Excel.
 * Wrap puts the target into each wrapper's private _comObject field. The test then calls wrapper
 * methods and compares, in order, the call names the object recorded. It also checks that a double
 * property reads back as the float the wrapper exposes, and that text set on a range reads back
 * the same.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ComExcel;
using Xunit;

namespace MELTAVO.Tests
{
    public class ComExcelTests
    {
        /// <summary>Plays an Excel object to late binding: its methods return nothing and TintAndShade is a double, as in Excel.</summary>
        public class ExcelObject
        {
            /// <summary>
            /// The test compares this list entry by entry, so each method appends exactly one
            /// string.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public double TintAndShade { get { return 0.25; } set { } }
            public object Value2 { get; set; }
            public string Text { get { return Convert.ToString(Value2); } }
            public void Close() { Calls.Add("Close"); }
            public void Save() { Calls.Add("Save"); }
            public void Select() { Calls.Add("Select"); }
            /// <summary>
            /// Only Before picks the entry, so a call that passes After alone is logged as
            /// "CopyAfter".
            /// </summary>
            public void Copy(object Before = null, object After = null) { Calls.Add(Before != null ? "CopyBefore" : "CopyAfter"); }
            public void SaveAs(object Filename, object FileFormat, object Password = null, object WriteResPassword = null,
                object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
                object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
            {
                Calls.Add(string.Format("SaveAs {0} {1} {2}", Filename, FileFormat, AccessMode));
            }
        }

        /// <summary>
        /// Reflection reaches the private field, so if _comObject is renamed, GetField returns null
        /// and the SetValue call throws.
        /// </summary>
        private static ComObjectBase Wrap(object target)
        {
            var wrapper = new ComObjectBase();
            typeof(ComObjectBase).GetField("_comObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wrapper, target);
            return wrapper;
        }

        [Fact]
        public void CallsThatReturnNothingReportSuccessAndValuesConvert()
        {
            var excel = new ExcelObject();
            var book = new XLWorkbook(Wrap(excel), null);
            Assert.True(book.SaveAs("Book1"));
            // The second call passes format 51 and access mode 3 explicitly.
            Assert.True(book.SaveAs("Book1.xlsx", 51, 3));
            Assert.True(book.Save());
            Assert.True(book.Close());
            Assert.True(new XLWorkbooks(Wrap(excel), null).Close());
            var sheet = new XLWorksheet(Wrap(excel), null);
            Assert.True(sheet.CopyBefore(sheet));
            Assert.True(sheet.CopyAfter(sheet));
            Assert.True(sheet.Select());
            // The first SaveAs passed only a name, yet its expected entry shows 51 and 1, so the
            // wrapper supplies these two values itself.
            Assert.Equal(new[] { "SaveAs Book1 51 1", "SaveAs Book1.xlsx 51 3", "Save", "Close", "Close", "CopyBefore", "CopyAfter", "Select" }, excel.Calls);

            // ExcelObject returns the double 0.25, which a float holds exactly, so plain equality
            // can pass.
            Assert.Equal(0.25f, new XLBorder(Wrap(excel), null).TintAndShade);
            var range = new XLRange(Wrap(excel), null);
            range.Text = "Meter(1)";
            Assert.Equal("Meter(1)", range.Text);
        }
    }
}
