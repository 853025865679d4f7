/*
 * A TextBox that keeps a double apart from its text and rewrites the text through ShowValue
 * whenever the value, the format or the NaN display string is set. Text the user types reaches the
 * stored value only when focus is lost. At that point the text is parsed and clamped to
 * MinValue..MaxValue. Values set from code skip the clamp and are shown exactly as given.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// 数値入力テキストボックスです。
    /// </summary>
    public class NumericBox : TextBox
    {
        #region メンバー変数

        /// <summary>
        /// 数値を保持します。
        /// </summary>
        private double _value = 0;

        /// <summary>
        /// 表示書式を保持します。
        /// </summary>
        private string _format = "";

        /// <summary>
        /// 非数値の表示文字列を保持します。
        /// </summary>
        private string _display_nan = "NaN";

        #endregion

        #region プロパティ

        /// <summary>
        /// 数値が非数値の場合の表示文字列を、取得、設定します。
        /// </summary>
        public string DisplayNaN
        {
            get { return _display_nan; }
            set { _display_nan = value; ShowValue(); }
        }

        /// <summary>
        /// 数値の表示書式を、取得、設定します。
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; ShowValue(); }
        }

        /// <summary>
        /// 入力できる最小値を、取得、設定します。
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 入力できる最大値を、取得、設定します。
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// 数値を、取得、設定します（コードからの設定値はそのまま表示します）。
        /// </summary>
        public double Value
        {
            get { return _value; }
            set { _value = value; ShowValue(); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 数値入力テキストボックスのコンストラクタです。
        /// </summary>
        public NumericBox()
        {
            // Starting with the full double range makes the clamp in OnLostFocus a no-op until a
            // caller narrows it.
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
            ShowValue();
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// フォーカスを失った際に、入力文字列を数値にしてから通知します。
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            double value;
            // A ReadOnly box, or text that does not parse in the current culture, leaves _value
            // unchanged. Thousands separators are accepted, so "1,234.5" parses to 1234.5 in a
            // culture that groups with commas.
            if (!ReadOnly && double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value)) {
                // Clamps into range: with MinValue 0 and MaxValue 100, typing 150 stores 100 and
                // typing -5 stores 0.
                _value = Math.Min(Math.Max(value, MinValue), MaxValue);
            }
            // This runs even when parsing failed, so rejected text is replaced by the formatted
            // last good value.
            ShowValue();

            base.OnLostFocus(e);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 数値を書式に従って表示します。
        /// </summary>
        private void ShowValue()
        {
            // NaN is shown as DisplayNaN and is not formatted. An empty format gives the default
            // ToString text for the current culture.
            Text = double.IsNaN(_value) ? _display_nan : _value.ToString(_format);
        }

        #endregion
    }
}
