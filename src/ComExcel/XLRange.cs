/*
 * Wraps an Excel range. It exposes its text, raw value, 2-D value block, formula and count, plus
 * Copy, Insert, SpecialCells and Borders. Values are read and written through Value2. SpecialCells
 * and Borders return new wrappers that are attached as children of this range, so disposing the
 * range releases them.
 */
using System;

namespace ComExcel
{
    internal class XLRange : ComObjectBase
    {
        // Value with Interpropそのもの
        public string Text { get { return GetText(); } set { SetText(value); } }
        /// <summary>
        /// Reads and writes Value2 without any conversion. A multi-cell range gives back Excel's
        /// 2-D array, and a single cell gives a scalar.
        /// </summary>
        public object Value { get { return GetValue(); } set { SetValue(value); } }
        /// <summary>
        /// Always a 2-D array: a single cell's scalar is wrapped in one.
        /// </summary>
        public Object[,] Values { get { return GetValues(); } }
        public string Formula { get { return GetFormula(); } set { SetFormula(value); } }
        public int Count { get { return GetCount(); } }

        public XLRange(
            Object  source ,
            ComObjectBase owner) : base(source, owner)
        {
        }
 
        /// <summary>
        /// Without a destination, Excel copies the range to the clipboard. The result is cast from
        /// Excel's return value.
        /// </summary>
        public bool Copy()
        {
            return (bool)InvokeMethod("Copy",null);
        }

        /// <summary>
        /// Passes the destination's raw RCW, because COM cannot accept the wrapper object itself.
        /// </summary>
        public bool Copy(XLRange destination)
        {
            return (bool)InvokeMethod(
                "Copy" ,
                new Object[]{ destination.ComObject });
        }

        public bool Insert(int shift)
        {
            return (bool)InvokeMethod(
                "Insert",
                new Object[]{ shift });
        }

        /// <summary>
        /// The result is attached to this range, not to the worksheet, so it is disposed together
        /// with this range.
        /// </summary>
        public XLRange SpecialCells(int cellType)
        {
            var child = new XLRange(
                InvokeMethod(
                    "SpecialCells",
                    new Object[]{ cellType }),
                  this);
            AttachComponent(child);

            return child;
        }

        public XLBorder Borders(int bordersIndex)
        {
            var child = new XLBorder(
                GetProperty("Borders",
                        new Object[]{ bordersIndex }),
                        this);

            AttachComponent(child);

            return child;
        }

        #region Property Method(Private)
        private string GetText()
        {
            return (string)GetProperty("Text", null);
        }

        private void SetText(string value)
        {
            // Writes Value2 rather than Text, so reading Text back gives Excel's formatted display
            // of the stored value.
            SetProperty("Value2", value);
        }

        private object GetValue()
        {
            return GetProperty("Value2", null);
        }

        private object[,] GetValues()
        {
            var value = GetProperty("Value2", null);
            // A single cell gives its value alone: as a 1-based 1x1 array, like Excel's arrays
            if (!(value is object[,])) {
                var values = (object[,])Array.CreateInstance(typeof(object), new[]{ 1, 1 }, new[]{ 1, 1 });
                // An empty single cell gives null, which is stored at [1, 1] in the same way.
                values[1, 1] = value;
                return values;
            }
            return (object[,])value;
        }

        private void SetValue(object value)
        {
            SetProperty("Value2" , value);
        }

        private string GetFormula()
        {
            return (string)GetProperty("Formula", null);
        }

        private void SetFormula(string formula)
        {
            // The string is stored as-is, so a value such as "=A1+1" becomes a formula and plain
            // text stays a constant.
            SetProperty("Formula", formula);
        }

        private int GetCount()
        {
            return (int)GetProperty("Count", null);
        }
        #endregion
    }
}
