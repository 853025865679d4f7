/*
 * Holds a table of flow/deviation-percent pairs and converts a flow to a deviation by linear
 * interpolation. Interpolate is shared: SensorConvertConfig calls it with UInt16 keys and NaN as
 * the empty result. Initialize sets an empty table, so ConvertFactor returns 0 until entries are
 * added. Keys must be in ascending order.
 */
using System;
using System.Collections.Generic;

namespace MELTAVO
{
    /// <summary>
    ///     器差補正設定情報クラス
    /// </summary>
    [Serializable]
    public class DeviationConfig : IConfig
    {
        /// <summary>
        ///     器差表（流量[m3/h]と器差[%]）取得／設定
        /// </summary>
        public KeyValuePair<Double, Double>[] Deviations
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public DeviationConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public DeviationConfig(DeviationConfig source)
        {
            // Clone gives an independent array, and KeyValuePair is a struct, so the copy's
            // entries are separate values. source.Deviations must not be null.
            Deviations = (KeyValuePair<Double, Double>[])source.Deviations.Clone();
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            Deviations = new KeyValuePair<Double, Double>[0];
        }

        /// <summary>
        ///     流量に対する器差[%]の取得
        /// </summary>
        /// <param name="flow">
        ///     流量[m3/h]
        /// </param>
        /// <returns>
        ///     器差[%]（表が空なら 0）
        /// </returns>
        public Double ConvertFactor(Double flow)
        {
            // A null or empty table returns 0, meaning no correction.
            return Interpolate(Deviations, flow, 0.0);
        }

        /// <summary>
        ///     変換表による直線補間（表の範囲外は端の値）
        /// </summary>
        /// <param name="table">
        ///     キー昇順の変換表
        /// </param>
        /// <param name="key">
        ///     変換するキー
        /// </param>
        /// <param name="empty">
        ///     表が空の場合の値
        /// </param>
        /// <returns>
        ///     変換値
        /// </returns>
        internal static Double Interpolate<TKey>(KeyValuePair<TKey, Double>[] table, Double key, Double empty)
            where TKey : IConvertible
        {
            if ((table == null) || (table.Length == 0))
            {
                return empty;
            }

            // Each key is converted to double with the default format provider.
            Double x0 = table[0].Key.ToDouble(null);
            // Keys at or below the first entry are clamped to the first value.
            if (key <= x0)
            {
                return table[0].Value;
            }

            for (int i = 1; i < table.Length; i++)
            {
                Double x1 = table[i].Key.ToDouble(null);
                if (key <= x1)
                {
                    // With entries (10, 1.0) and (20, 3.0), key 15 gives 1.0 + 2.0 × 5 / 10 = 2.0.
                    // Key is always above x0 here, so an entry that repeats the previous key fails
                    // the test and never divides by zero.
                    return table[i - 1].Value + (table[i].Value - table[i - 1].Value) * (key - x0) / (x1 - x0);
                }
                x0 = x1;
            }

            // Keys beyond the last entry are clamped to the last value; there is no extrapolation.
            return table[table.Length - 1].Value;
        }
    }
}
