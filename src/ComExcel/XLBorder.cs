/*
 * Wraps a single border of a range and reads or writes its line style, colour index, tint and
 * weight as late-bound properties. XLRange.Borders creates it and attaches it as a child of that
 * range, so disposing the range releases it.
 */
using System;

namespace ComExcel
{
    internal class XLBorder : ComObjectBase
    {
        /// <summary>
        /// Line Style
        /// XlLineStyle
        /// </summary>
        public int LineStyle
        {
            get { return GetLineStyle(); }
            set { SetLineStyle(value); }
        }

        /// <summary>
        /// 色
        /// </summary>
        public int ColorIndex
        {
            get { return GetColorIndex(); }
            set { SetColorIndex(value); }
        }

        /// <summary>
        /// 白黒化
        /// </summary>
        public float TintAndShade
        {
            get { return GetTintAndShade(); }
            set { SetTintAndShade(value); }
        }

        /// <summary>
        /// 太さ
        /// </summary>
        public int Weight
        {
            get { return GetWeight(); }
            set { SetWeight(value); }
        }

        public XLBorder(
            Object  source ,
            ComObjectBase  owner) : base(source, owner)
        {
        }

        #region - Property Method(private) -
        private int GetLineStyle()
        {
            // Unboxing with (int) succeeds only if COM returned a boxed int. Any other numeric
            // type throws InvalidCastException.
            return (int)GetProperty("LineStyle", null);
        }

        private void SetLineStyle(int value)
        {
            SetProperty("LineStyle", value);
        }

        private int GetColorIndex()
        {
            return (int)GetProperty("ColorIndex", null);
        }

        private void SetColorIndex(int value)
        {
            SetProperty("ColorIndex", value);
        }

        private float GetTintAndShade()
        {
            // Convert.ToSingle accepts any boxed numeric type COM returns, whereas a direct
            // (float) unbox works only if the box holds exactly a float.
            return Convert.ToSingle(GetProperty("TintAndShade", null));
        }

        private void SetTintAndShade(float value)
        {
            // The float is boxed and passed as the single property argument. Excel applies its own
            // range check to it.
            SetProperty("TintAndShade", value);
        }

        private int GetWeight()
        {
            return (int)GetProperty("Weight", null);
        }

        private void SetWeight(int value)
        {
            SetProperty("Weight", value);
        }
        #endregion
    }
}
